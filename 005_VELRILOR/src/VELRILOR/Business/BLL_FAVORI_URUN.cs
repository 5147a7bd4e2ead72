/*
 * Business class for TBL_FAVORI_URUN rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_FAVORI_URUN : BllBaseAbstract<TBL_FAVORI_URUN>
    {
    }
}
