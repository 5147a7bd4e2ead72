/*
 * Binds BllBaseAbstract to TBL_YS_PARAMETRE and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.YemekSepeti
{
    public class BLL_YS_PARAMETRE : BllBaseAbstract<TBL_YS_PARAMETRE>
    {
       
    }
}
