/*
 * Business class for TBL_DINAMIK_SAYFA_KULLANICI rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_DINAMIK_SAYFA_KULLANICI : BllBaseAbstract<TBL_DINAMIK_SAYFA_KULLANICI>
    {
    }
}
