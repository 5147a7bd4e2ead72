/*
 * Binds BllBaseAbstract to TBL_YS_MESSAGES_PRODUCT and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.YemekSepeti
{
    public class BLL_YS_MESSAGES_PRODUCT : BllBaseAbstract<TBL_YS_MESSAGES_PRODUCT>
    {
      
    }
}
