/*
 * Binds BllBaseAbstract to VW_SIPARIS_DETAY_BOLUM_YAZICI and adds no members.
 */
using DRANOREL;
using DRANOREL.ENTITES;

namespace VELRILOR.View
{
    public class BLL_VIEW_SIPARIS_DETAY_BOLUM_YAZICI : BllBaseAbstract<VW_SIPARIS_DETAY_BOLUM_YAZICI>
    {
    }
}
