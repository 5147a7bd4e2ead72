/*
 * Business class for TBL_GUN_ISLEMLERI rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_GUN_ISLEMLERI : BllBaseAbstract<TBL_GUN_ISLEMLERI>
    {

    }
}
