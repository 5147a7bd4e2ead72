/*
 * Binds BllBaseAbstract to TBL_YETKI and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_YETKI:BllBaseAbstract<TBL_YETKI>
    {
        
    }
}
