/*
 * Binds BllBaseAbstract to TBL_CALLERID and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_CALLER_ID: BllBaseAbstract<TBL_CALLERID>
    {
       
    }
}
