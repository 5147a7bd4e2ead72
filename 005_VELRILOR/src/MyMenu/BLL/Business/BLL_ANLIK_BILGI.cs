/*
 * Builds a snapshot: KISI_SAYISI summed over headers with SIPARIS_DURUM_ID 1 or 2 and a positive
 * KAYNAK_REF, and counts of tables with DURUM_ID 3 or 4 and with DURUM_ID 1 or 2, both limited to
 * BOLGE_ID above 0.
 */
using System.Linq;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;

namespace VELRILOR.Business
{
    public class BLL_ANLIK_BILGI
    {
        public AnlikBilgi AnlikBilgiler()
        {
            // Headers with a null KISI_SAYISI are filtered out, so .Value cannot throw; no
            // matching rows gives 0.
            var ToplamKisi = new BLL_SIPARIS_BASLIK().GetAll(a => (a.SIPARIS_DURUM_ID == 1 || a.SIPARIS_DURUM_ID == 2) && a.KISI_SAYISI != null && a.KAYNAK_REF >0).Sum(a => a.KISI_SAYISI.Value);
            var DoluMasaSayisi = new BLL_MASA().GetAll(a => (a.DURUM_ID == 3 || a.DURUM_ID == 4) && a.BOLGE_ID > 0).Count;
            var BosMasaSayisi = new BLL_MASA().GetAll(a => (a.DURUM_ID == 1 || a.DURUM_ID == 2) && a.BOLGE_ID > 0).Count;
            
            AnlikBilgi sonuc = new AnlikBilgi();
            sonuc.BosMasaSayisi=BosMasaSayisi;
            sonuc.DoluMasaSayisi = DoluMasaSayisi;
            sonuc.ToplamKisiSayisi = ToplamKisi;
            return sonuc;
        }
    }
}
