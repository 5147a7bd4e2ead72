/*
 * Business-layer class for VW_ODEME_DETAY_ENTEGRASYON, adding nothing to BllBaseAbstract.
 */
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_ODEME_DETAY_ENTEGRASYON : BllBaseAbstract<VW_ODEME_DETAY_ENTEGRASYON>
    {
    }
}
