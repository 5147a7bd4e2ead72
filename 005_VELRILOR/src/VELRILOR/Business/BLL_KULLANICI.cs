/*
 * Business class for TBL_KULLANICI rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KULLANICI : BllBaseAbstract<TBL_KULLANICI>
    {
    }
}
