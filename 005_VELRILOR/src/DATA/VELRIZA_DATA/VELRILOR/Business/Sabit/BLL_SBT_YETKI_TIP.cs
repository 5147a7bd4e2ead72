/*
 * Binds BllBaseAbstract to SBT_YETKI_TIP and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.Sabit
{
    public class BLL_SBT_YETKI_TIP : BllBaseAbstract<SBT_YETKI_TIP>
    {
      
    }
}
