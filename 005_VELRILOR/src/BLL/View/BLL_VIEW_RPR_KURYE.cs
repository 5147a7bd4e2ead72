/*
 * Business-layer class for VW_RPR_KURYE, adding nothing to BllBaseAbstract.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_KURYE : BllBaseAbstract<VW_RPR_KURYE>
    {
    }
}
