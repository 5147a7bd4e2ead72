/*
 * Gives the VW_DINAMIK_SAYFA_KULLANICI view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public class BLL_VW_DINAMIK_SAYFA_KULLANICI : BllBaseAbstract<VW_DINAMIK_SAYFA_KULLANICI>
    {
    }
}
