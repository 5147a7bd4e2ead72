/*
 * Business class for TBL_CARI_PUAN_HAREKET rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_CARI_PUAN_HAREKET : BllBaseAbstract<TBL_CARI_PUAN_HAREKET>
    {
    }
}
