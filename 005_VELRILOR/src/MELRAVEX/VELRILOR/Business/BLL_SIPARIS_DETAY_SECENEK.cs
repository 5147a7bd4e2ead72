/*
 * Gives access to TBL_SIPARIS_DETAY_SECENEK rows through BllBaseAbstract and adds no members.
 */
using System.Linq.Expressions;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.Business
{
    public class BLL_SIPARIS_DETAY_SECENEK : BllBaseAbstract<TBL_SIPARIS_DETAY_SECENEK>
    {
    }
}
