/*
 * Binds BllBaseAbstract to SBT_OPERASYON_TIP and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_SBT_OPERASYON_TIP : BllBaseAbstract<SBT_OPERASYON_TIP>
    {
       
    }
}
