/*
 * Business class for LG_001_CMPGNLINE rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_KAMPANYA_DETAY : BllBaseAbstract<LG_001_CMPGNLINE>
    {
    }
}
