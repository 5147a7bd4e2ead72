/*
 * Exposes only the inherited base operations for VW_CAGRI_GECMISI and adds no methods of its own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_CAGRI_GECMISI : BllBaseAbstract<VW_CAGRI_GECMISI>
    {
    }
}
