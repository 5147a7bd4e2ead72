/*
 * An ArrayList that implements ITypedList so binding consumers can discover a nested schema. It
 * returns the property set for whichever level the accessor chain points to.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace VELRILOR.classes
{

    public class FaturaDesingerModelCollection : ArrayList, ITypedList
    {
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (listAccessors != null && listAccessors.Length > 0)
            {
                // Only the last accessor in the chain decides. For example, a FaturaUrunCollection
                // property yields the VW_SIPARIS_DETAY columns instead of ArrayList members.
                PropertyDescriptor pd = listAccessors[listAccessors.Length - 1];

                if (pd.PropertyType.Equals(typeof(FaturaUrunCollection))) return TypeDescriptor.GetProperties(typeof(DRANOREL.VW_SIPARIS_DETAY));
                if (pd.PropertyType.Equals(typeof(DRANOREL.VW_SIPARIS_BASLIK_AKTIF))) return TypeDescriptor.GetProperties(typeof(DRANOREL.VW_SIPARIS_BASLIK_AKTIF));
                if (pd.PropertyType.Equals(typeof(FaturaAltToplamlar))) return TypeDescriptor.GetProperties(typeof(FaturaAltToplamlar));

            }
            // When there are no accessors, or the type matches none of the three checks, the root
            // ReportData properties are returned.
            return TypeDescriptor.GetProperties(typeof(ReportData));
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return "ReportData";
        }
    }
}
