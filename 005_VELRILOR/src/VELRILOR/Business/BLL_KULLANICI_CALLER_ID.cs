/*
 * Business class for TBL_KULLANICI_CALLER_ID rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KULLANICI_CALLER_ID : BllBaseAbstract<TBL_KULLANICI_CALLER_ID>
    {
    }
}
