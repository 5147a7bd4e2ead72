/*
 * Binds BllBaseAbstract to SBT_YETKI_GRUP and adds no members of its own.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_YETKI_GRUP : BllBaseAbstract<SBT_YETKI_GRUP>
    {
       
    }
}
