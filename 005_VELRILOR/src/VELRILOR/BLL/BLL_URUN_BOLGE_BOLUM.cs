/*
 * Business class for TBL_URUN_BOLGE_BOLUM, adding no members beyond BllBaseAbstract.
 */
using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    public class BLL_URUN_BOLGE_BOLUM : BllBaseAbstract<TBL_URUN_BOLGE_BOLUM>
    {
    }
}
