/*
 * Business class for TBL_YAZARKASA_MODEL, relying entirely on BllBaseAbstract's members.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_YAZARKASA_MODEL:BllBaseAbstract<TBL_YAZARKASA_MODEL>
    {
    }
}
