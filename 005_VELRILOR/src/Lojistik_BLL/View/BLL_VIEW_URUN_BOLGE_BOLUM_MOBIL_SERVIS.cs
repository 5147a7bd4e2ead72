/*
 * Gives the VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS view the data operations inherited from
 * BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BOLGE_BOLUM_MOBIL_SERVIS : BllBaseAbstract<VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS>
    {
    }
}
