/*
 * Binds BllBaseAbstract to SBT_KASA_TIP and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_SBT_KASA_TIP : BllBaseAbstract<SBT_KASA_TIP>
    {

    }
}
