/*
 * Business class for TBL_INDIRIM rows, using only inherited base operations.
 */
using VELRILOR.Base;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_INDIRIM:BllBaseAbstract<TBL_INDIRIM>
    {

    }
}
