/*
 * Exposes only the inherited base operations for VW_KASA_HAREKET and adds no methods of its own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_KASA_HAREKET : BllBaseAbstract<VW_KASA_HAREKET>
    {
    }
}
