/*
 * Uses the generic base operations for the VW_MSMART_ONAY view unchanged.
 */
using VELRILOR.Business;
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_MSMART_ONAY : BllBaseAbstract<VW_MSMART_ONAY>
    {
    }
}
