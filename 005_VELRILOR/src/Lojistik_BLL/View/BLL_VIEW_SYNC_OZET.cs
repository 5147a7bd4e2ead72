/*
 * Gives the VW_SYNC_OZET view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_SYNC_OZET : BllBaseAbstract<VW_SYNC_OZET>
    {
    }
}
