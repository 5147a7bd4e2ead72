/*
 * Gives the VW_URUN_BOLGE_BOLUM view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BOLGE_BOLUM : BllBaseAbstract<VW_URUN_BOLGE_BOLUM>
    {
    }
}
