/*
 * Uses the generic base operations for the daily product sales report view unchanged.
 */
using VELRILOR.Business;
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_GUNLUK_URUN_SATIS_RAPORU : BllBaseAbstract<VW_RPR_GUNLUK_URUN_SATIS_RAPORU>
    {
    }
}
