/*
 * An ArrayList that reports VW_SIPARIS_DETAY properties as its item schema whatever accessors are
 * passed, and names itself FaturaUruns to match the ReportData property.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRILOR.classes
{
    public class FaturaUrunCollection : ArrayList, ITypedList
    {
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(typeof(DRANOREL.VW_SIPARIS_DETAY));
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "FaturaUruns";
        }
    }

}
