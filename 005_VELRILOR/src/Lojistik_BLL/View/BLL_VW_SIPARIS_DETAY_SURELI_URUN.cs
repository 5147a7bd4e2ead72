 /*
  * Gives the VW_SIPARIS_DETAY_SURELI_URUN view the data operations inherited from BllBaseAbstract.
  */
 using MELVEREX;
using DRANOREL;
using VELRILOR;

namespace VELRILOR.View
{
    public  class BLL_VW_SIPARIS_DETAY_SURELI_URUN : BllBaseAbstract<VW_SIPARIS_DETAY_SURELI_URUN>
    {
    }
}
