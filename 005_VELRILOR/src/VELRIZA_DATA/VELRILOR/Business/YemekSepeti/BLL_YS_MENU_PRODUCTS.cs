/*
 * Binds BllBaseAbstract to TBL_YS_MENU_PRODUCTS and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business.YemekSepeti
{
    public class BLL_YS_MENU_PRODUCTS : BllBaseAbstract<TBL_YS_MENU_PRODUCTS>
    {
      
    }
}
