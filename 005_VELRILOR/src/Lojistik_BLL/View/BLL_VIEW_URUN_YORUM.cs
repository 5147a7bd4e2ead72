/*
 * Gives the VW_URUN_YORUM view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_URUN_YORUM : BllBaseAbstract<VW_URUN_YORUM>
    {
    }
}
