/*
 * Gives the VW_001_KAMPANYA view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VW_KAMPANYA : BllBaseAbstract<VW_001_KAMPANYA>
    {
    }
}
