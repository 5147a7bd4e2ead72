/*
 * Gives the VW_URUN_BIRIM_BAZLI_MUHASEBE view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_BIRIM_BAZLI_MUHASEBE : BllBaseAbstract<VW_URUN_BIRIM_BAZLI_MUHASEBE>
    {
    }
}
