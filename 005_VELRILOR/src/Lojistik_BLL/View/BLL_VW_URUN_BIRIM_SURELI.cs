/*
 * Gives the VW_URUN_BIRIM_SURELI view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VW_URUN_BIRIM_SURELI : BllBaseAbstract<VW_URUN_BIRIM_SURELI>
    {
    }
}
