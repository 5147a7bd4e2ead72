/*
 * Builds an account-movement report from VW_CARIHAREKET. Rows are filtered by optional criteria
 * inside an inclusive date range and grouped per account with their movements. The two GIRIS_CIKIS
 * totals and the balance between them go into one CariRapor.
 */
using DRANOREL.Entity;
using DRANOREL;
using System;
using System.Linq;

namespace VELRILOR.View
{
    public class BLL_VIEW_CARI_HAREKET : BllBaseAbstract<VW_CARIHAREKET>
    {
        public CariRapor CariHareketRaporu(DateTime tarih1, DateTime tarih2, String aranan, Int32 cariID, short islemTipi, byte cariTip, Int32 islemiYapanKullaniciID)
        {
            // An empty aranan, -1 for the IDs and operation type, and Byte.MaxValue for cariTip
            // switch those filters off. The text matches title, source title or description,
            // ignoring case. Rows are sorted newest ID first, and groups keep that order.
            var tempList = GetAll(a => 
                                                (aranan == String.Empty ? true : a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()) 
                                                                                  || a.KAYNAK_CARI_UNVAN.ToLower().Contains(aranan.ToLower())
                                                                                  || a.ACIKLAMA.ToLower().Contains(aranan.ToLower()))
                                                && (cariID == -1 ? true : a.CARIKART_ID == cariID)
                                                &&(islemTipi == -1 ? true :  a.ISLEM_TURU_ID == islemTipi)
                                                &&(cariTip == Byte.MaxValue ? true : a.CARI_TIP == cariTip)
                                                &&(islemiYapanKullaniciID == -1 ? true : a.ISLEMI_YAPAN_KULLANICI_ID == islemiYapanKullaniciID)
                                                &&(a.TARIH >= tarih1 && a.TARIH <= tarih2)

                                                ).OrderByDescending(a=>a.ID).ToList();

            // The key includes the title, so one account ID under two titles gives two entries.
            var grouplist = tempList.GroupBy(c => new { c.CARIKART_ID, c.CARI_UNVAN }).Select(gcs => 
                new
                {
                    CARIKART_ID = gcs.Key.CARIKART_ID,
                    CARI_UNVAN = gcs.Key.CARI_UNVAN,
                    ADET = gcs.ToList().Count,
                    HAREKETLER = gcs.ToList()
                }).ToList();

            CariRapor r = new CariRapor();

            // Rows with GIRIS_CIKIS 1 count as receivable and rows with 0 count as debt; any other
            // value is in neither total.
            r.ToplamAlacak = tempList.Where(a => a.GIRIS_CIKIS == 1).Sum(a => a.TUTAR.Value);
            r.ToplamBorc = tempList.Where(a => a.GIRIS_CIKIS == 0).Sum(a => a.TUTAR.Value);
            // The balance is debt minus receivable, so debt 500 and receivable 300 give 200.
            r.ToplamBakiye = r.ToplamBorc - r.ToplamAlacak;
            r.RaporListe = grouplist;

            return r;
        }
    }
}
