/*
 * Exposes only the inherited base operations for VW_BOMLINE and adds no methods of its own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_BOMLINE : BllBaseAbstract<VW_BOMLINE>
    {
    }
}
