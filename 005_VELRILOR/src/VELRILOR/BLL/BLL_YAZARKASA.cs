/*
 * Business class for TBL_YAZARKASA, relying entirely on BllBaseAbstract's members.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_YAZARKASA:BllBaseAbstract<TBL_YAZARKASA>
    {

    }
}
