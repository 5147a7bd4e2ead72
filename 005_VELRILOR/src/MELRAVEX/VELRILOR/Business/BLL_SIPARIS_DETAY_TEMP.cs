/*
 * Gives access to TBL_SIPARIS_DETAY_TEMP rows through BllBaseAbstract and adds no members.
 */
using System.Linq.Expressions;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_SIPARIS_DETAY_TEMP : BllBaseAbstract<TBL_SIPARIS_DETAY_TEMP>
    {
    }
}
