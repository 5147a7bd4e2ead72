/*
 * Binds BllBaseAbstract to SBT_BILDIRIM_TUR and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_SBT_BILDIRIM_TUR : BllBaseAbstract<SBT_BILDIRIM_TUR>
    {
       
    }
}
