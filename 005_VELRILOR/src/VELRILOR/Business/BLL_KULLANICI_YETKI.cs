/*
 * Business class for TBL_KULLANICI_YETKI rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KULLANICI_YETKI : BllBaseAbstract<TBL_KULLANICI_YETKI>
    {

    }
}
