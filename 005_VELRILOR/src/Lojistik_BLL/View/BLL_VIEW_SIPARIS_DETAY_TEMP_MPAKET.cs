/*
 * Collects the detail rows of the VW_SIPARIS_DETAY_TEMP_MPAKET view for a set of order headers.
 */
using MELVEREX;
using DRANOREL;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public  class BLL_VIEW_SIPARIS_DETAY_TEMP_MPAKET : BllBaseAbstract<VW_SIPARIS_DETAY_TEMP_MPAKET>
    {



        /// <summary>
        /// Runs one query per header, matching SIPARIS_ID to the header ID, and keeps the results
        /// in header order. An empty header list returns an empty list.
        /// </summary>
        public List<VW_SIPARIS_DETAY_TEMP_MPAKET> OnayBekleyenSiparisDetayListesi(List<VW_SIPARIS_BASLIK_AKTIF_TEMP_MPAKET> onayBekleyenSiparisBaslikListesi)
        {
            var siparisDetayListesi = new List<VW_SIPARIS_DETAY_TEMP_MPAKET>();

            foreach (var siparisler in onayBekleyenSiparisBaslikListesi)
            {
                var siparisAktifDetayViewList = this.GetAll(p => p.SIPARIS_ID == siparisler.ID).ToList();

                siparisDetayListesi.AddRange(siparisAktifDetayViewList);
            }

            return siparisDetayListesi;
        }


    }
}
