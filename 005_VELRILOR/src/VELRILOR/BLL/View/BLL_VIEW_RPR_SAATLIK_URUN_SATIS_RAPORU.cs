/*
 * Adds no members; everything is inherited from BllBaseAbstract specialized for
 * VW_RPR_SAATLIK_URUN_SATIS_RAPORU.
 */
using DRANOREL;
using System.Web;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_SAATLIK_URUN_SATIS_RAPORU : BllBaseAbstract<VW_RPR_SAATLIK_URUN_SATIS_RAPORU>
    {
    }
}
