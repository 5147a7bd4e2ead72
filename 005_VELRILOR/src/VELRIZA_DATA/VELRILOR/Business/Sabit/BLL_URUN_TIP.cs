/*
 * Binds BllBaseAbstract to SBT_URUN_TIP, the same entity BLL_SBT_URUN_TIP binds.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_URUN_TIP : BllBaseAbstract<SBT_URUN_TIP>
    {
     
    }
}
