/*
 * Exposes only the inherited base operations for VW_KULLANICI and adds no methods of its own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_KULLANICI : BllBaseAbstract<VW_KULLANICI>
    {
    }
}
