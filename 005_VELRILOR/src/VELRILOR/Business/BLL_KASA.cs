/*
 * Business class for TBL_KASA rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KASA:BllBaseAbstract<TBL_KASA>
    {
    }
}
