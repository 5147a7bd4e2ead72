/*
 * Reads the closed-order header view through the inherited GetAll and narrows it by order type.
 */
#region NameSpaces
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DRANOREL.Entity;
#endregion
using DRANOREL;



namespace VELRILOR.View
{
    public class BLL_VIEW_SIPARIS_BASLIK_KAPALI : BllBaseAbstract<VW_SIPARIS_BASLIK_KAPALI>
    {
        public List<VW_SIPARIS_BASLIK_KAPALI> KapaliSiparislerPaketServis()
        {
            // Keeps only rows whose SIPARIS_TIP equals 2 and copies them into a list, which is
            // empty when nothing matches.
            List<VW_SIPARIS_BASLIK_KAPALI> retval = GetAll(a => a.SIPARIS_TIP == 2).ToList();
            return retval;
        }







    }






}
