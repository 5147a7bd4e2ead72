/*
 * Business class for TBL_KULLANICI_YAZICI rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KULLANICI_YAZICI:BllBaseAbstract<TBL_KULLANICI_YAZICI>
    {
    }
}
