/*
 * Business class for TBL_ISTEK_SIKAYET rows; it adds no members and relies entirely on
 * BllBaseAbstract.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_ISTEK_SIKAYET:BllBaseAbstract<TBL_ISTEK_SIKAYET>
    {
    }
}
