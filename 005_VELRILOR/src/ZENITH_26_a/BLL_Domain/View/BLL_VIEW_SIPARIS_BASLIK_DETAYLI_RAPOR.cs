/*
 * Typed business-layer wrapper over VW_SIPARIS_BASLIK_DETAYLI_RAPOR that declares no members of
 * its own.
 */
#region NameSpaces
using System.Linq.Expressions;
#endregion
using DRANOREL;
using DRANOREL.Entity;



namespace VELRILOR.View
{
    public class BLL_VIEW_SIPARIS_BASLIK_DETAYLI_RAPOR : BllBaseAbstract<VW_SIPARIS_BASLIK_DETAYLI_RAPOR>
    {


    }
}
