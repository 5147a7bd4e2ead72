/*
 * Business class for the VW_URUN_BOLGE_BOLUM view, adding no members of its own.
 */
using DRANOREL;
using System.Linq.Expressions;

namespace VELRILOR.Business
{
    public class BLL_VW_URUN_BOLGE_BOLUM : BllBaseAbstract<VW_URUN_BOLGE_BOLUM>
    {
    }
}
