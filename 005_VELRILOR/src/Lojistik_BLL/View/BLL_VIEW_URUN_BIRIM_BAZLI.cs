/*
 * Gives the VW_URUN_BIRIM_BAZLI view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BIRIM_BAZLI : BllBaseAbstract<VW_URUN_BIRIM_BAZLI>
    {
    }
}
