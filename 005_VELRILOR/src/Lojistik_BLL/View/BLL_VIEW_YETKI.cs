/*
 * Gives the VW_YETKI view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public class BLL_VIEW_YETKI : BllBaseAbstract<VW_YETKI>
    {

    }
}
