/*
 * Exposes only the inherited base operations for VW_KULLANICI_CALLERID and adds no methods of its
 * own.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_KULLANICI_CALLERID : BllBaseAbstract<VW_KULLANICI_CALLERID>
    {
    }
}
