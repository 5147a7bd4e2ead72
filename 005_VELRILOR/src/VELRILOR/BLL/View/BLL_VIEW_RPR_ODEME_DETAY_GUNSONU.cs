/*
 * Declares an empty class whose behavior comes entirely from BllBaseAbstract, typed to
 * VW_RPR_ODEME_DETAY_GUNSONU.
 */
using DRANOREL;
using System.Web;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_ODEME_DETAY_GUNSONU : BllBaseAbstract<VW_RPR_ODEME_DETAY_GUNSONU>
    {
    }
}
