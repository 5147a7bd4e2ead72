/*
 * Gives the VW_URUN_BOLGE_BOLUM_AKILLI_MASA view the data operations inherited from
 * BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;
using VELRILOR.Business;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BOLGE_BOLUM_AKILLI_MASA : BllBaseAbstract<VW_URUN_BOLGE_BOLUM_AKILLI_MASA>
    {
    }
}
