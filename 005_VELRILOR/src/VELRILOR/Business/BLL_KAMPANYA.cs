/*
 * Business class for LG_001_CAMPAIGN rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KAMPANYA : BllBaseAbstract<LG_001_CAMPAIGN>
    {
    }
}
