/*
 * Business class for TBL_YAZARKASA_MARKA, relying entirely on BllBaseAbstract's members.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_YAZARKASA_MARKA:BllBaseAbstract<TBL_YAZARKASA_MARKA>
    {
    }
}
