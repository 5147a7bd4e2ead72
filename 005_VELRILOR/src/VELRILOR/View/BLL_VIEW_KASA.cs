/*
 * Exposes only the inherited base operations for VW_KASA and adds no methods of its own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_KASA : BllBaseAbstract<VW_KASA>
    {
    }
}
