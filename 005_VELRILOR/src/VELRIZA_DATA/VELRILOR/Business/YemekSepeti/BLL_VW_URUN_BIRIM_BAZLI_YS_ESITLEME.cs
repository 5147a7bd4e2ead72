/*
 * Binds BllBaseAbstract to the VW_URUN_BIRIM_BAZLI_YS_ESITLEME view entity, adding nothing.
 */
using DRANOREL;

namespace VELRILOR.Business.YemekSepeti
{
    public class BLL_VW_URUN_BIRIM_BAZLI_YS_ESITLEME : BllBaseAbstract<VW_URUN_BIRIM_BAZLI_YS_ESITLEME>
    {
       
    }
}
