/*
 * Gives the VW_STOK_HAREKET view the data operations inherited from BllBaseAbstract.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_STOK_HAREKET : BllBaseAbstract<VW_STOK_HAREKET>
    {
    }
}
