/*
 * Data access for recipe line rows, with only inherited base-class behavior.
 */
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_LG_001_BOMLINE : BllBaseAbstract<LG_001_BOMLINE>
    {
    }
}
