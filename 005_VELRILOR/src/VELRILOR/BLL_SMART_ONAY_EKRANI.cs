/*
 * Defines two order display models that extend order detail views with an all-ready flag, a
 * new-item count and a list of child detail rows. The tablet-view model starts with details
 * hidden, while the temp-view model starts with them shown.
 */
using DRANOREL;
using DRANOREL.Entity;
using System.Collections.Generic;
using ZEN_DAL.Model;

namespace VELRILOR.Business
{
    public class HazirlanacakServiseSunuculacakSiparislerEntity : VW_SIPARIS_DETAY_BOLUM_TABLET
    {
       public bool TUMU_HAZIR { get; set; }

       public int YENI_URUN_SAYISI { get; set; }

       public List<VW_SIPARIS_DETAY_BOLUM_TABLET> Detaylar { get; set; }
       public bool DETAYLARI_GOSTER { get; set; } = false;
    }

    public class SmartOnaylanacakSiparislerEntity : VW_SIPARIS_DETAY_TEMP
    {
        public bool TUMU_HAZIR { get; set; }
        public int YENI_URUN_SAYISI { get; set; }

        public List<VW_SIPARIS_DETAY_TEMP> Detaylar { get; set; }
        public bool DETAYLARI_GOSTER { get; set; } = true;
    }
}
