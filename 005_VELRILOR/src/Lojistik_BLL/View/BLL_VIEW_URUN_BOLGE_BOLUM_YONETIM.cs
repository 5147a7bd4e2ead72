/*
 * Gives the VW_URUN_BOLGE_BOLUM_YONETIM view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BOLGE_BOLUM_YONETIM : BllBaseAbstract<VW_URUN_BOLGE_BOLUM_YONETIM>
    {
    }
}
