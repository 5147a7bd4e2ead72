/*
 * Business-layer wrapper for VW_RPR_SIPARIS_DETAY_GUN_SONU that adds no members to its base.
 */
using System.Linq.Expressions;
using DRANOREL;

namespace VELRILOR.View
{
    public class BLL_VIEW_RPR_SIPARIS_DETAY_GUN_SONU : BllBaseAbstract<VW_RPR_SIPARIS_DETAY_GUN_SONU>
    {


    }
}
