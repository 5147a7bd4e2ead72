/*
 * Finds an account card by exact code and returns the first match or null. An empty code returns
 * the first row of all.
 */
using VELRILOR.Araclar;
using DRANOREL;
using System;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_CARI_KART : BllBaseAbstract<VW_CARIKART>
    {
        public VW_CARIKART CariGetirKod(String aranan)
        {
            return new BLL_VIEW_CARI_KART().GetAll(a => aranan == "" ? true : a.CARI_KOD == aranan).FirstOrDefault();
        }
    }
}
