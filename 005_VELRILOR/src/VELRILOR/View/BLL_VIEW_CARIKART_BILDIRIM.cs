/*
 * Exposes only the inherited base operations for VW_CARIKART_BILDIRIM and adds no methods of its
 * own.
 */
using VELRILOR.Araclar;
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_CARIKART_BILDIRIM : BllBaseAbstract<VW_CARIKART_BILDIRIM>
    {
    }
}
