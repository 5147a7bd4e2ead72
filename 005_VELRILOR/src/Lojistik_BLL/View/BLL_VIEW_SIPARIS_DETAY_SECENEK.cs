/*
 * Gives the VW_SIPARIS_DETAY_SECENEK view the data operations inherited from BllBaseAbstract.
 */
using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VIEW_SIPARIS_DETAY_SECENEK : BllBaseAbstract<VW_SIPARIS_DETAY_SECENEK>
    {
    }
}
