/*
 * Business class for SBT_DOVIZ rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_DOVIZ:BllBaseAbstract<SBT_DOVIZ>
    {
    }
}
