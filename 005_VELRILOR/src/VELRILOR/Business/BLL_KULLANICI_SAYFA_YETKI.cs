/*
 * Replaces the whole page-permission set of one permission group. It first batch-deletes every
 * TBL_KULLANICI_SAYFA_YETKI row with that KULLANICI_YETKI_ID. It then flattens the SayfaTree list
 * into rows and batch-inserts them. The delete and insert are separate batch calls on one context,
 * so a failed insert leaves the group with no rows.
 */
using EntityFramework.Utilities;
using VELRILOR.Base;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_KULLANICI_SAYFA_YETKI : BllBaseAbstract<TBL_KULLANICI_SAYFA_YETKI>
    {
        public void KullaniciSayfaYetkiKaydet(int kullaniciYetkiID, List<SayfaTree> sayfaYetkiListesi)
        {
            var entities = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
            // Deleting first means saving the same group again replaces its rows instead of adding
            // duplicates.
            EntityFramework.Utilities.EFBatchOperation
                        .For(entities, entities.TBL_KULLANICI_SAYFA_YETKI)
                        .Where(a => a.KULLANICI_YETKI_ID == kullaniciYetkiID).Delete();

            List<TBL_KULLANICI_SAYFA_YETKI> liste = new List<TBL_KULLANICI_SAYFA_YETKI>();

            // Each tree yields its parent row plus one row per ALT_SAYFALAR entry. Trees with 3
            // and 0 children give 5 rows. An empty list only deletes.
            foreach (var sayfaYetki in sayfaYetkiListesi)
            {
                TBL_KULLANICI_SAYFA_YETKI parent = new TBL_KULLANICI_SAYFA_YETKI();
                parent.AKTIF = sayfaYetki.PARENT_SAYFA.AKTIF;
                parent.EKLE = sayfaYetki.PARENT_SAYFA.EKLE;
                parent.GORUNTULE = sayfaYetki.PARENT_SAYFA.GORUNTULE;
                parent.GUNCELLE = sayfaYetki.PARENT_SAYFA.GUNCELLE;
                // DateTime.Now is read per row, so rows saved together can differ slightly in
                // ISLEM_TARIHI.
                parent.ISLEM_TARIHI = DateTime.Now;
                parent.KULLANICI_YETKI_ID = kullaniciYetkiID;
                parent.LISTELE = sayfaYetki.PARENT_SAYFA.LISTELE;
                parent.SAYFA_ID = sayfaYetki.PARENT_SAYFA.SAYFA_ID;
                parent.SIL = sayfaYetki.PARENT_SAYFA.SIL;
                liste.Add(parent);

                
                foreach (var altSayfa in sayfaYetki.ALT_SAYFALAR)
                {
                    TBL_KULLANICI_SAYFA_YETKI child = new TBL_KULLANICI_SAYFA_YETKI();
                    child.AKTIF = altSayfa.AKTIF;
                    child.EKLE = altSayfa.EKLE;
                    child.GORUNTULE = altSayfa.GORUNTULE;
                    child.GUNCELLE = altSayfa.GUNCELLE;
                    child.ISLEM_TARIHI = DateTime.Now;
                    child.KULLANICI_YETKI_ID = kullaniciYetkiID;
                    child.LISTELE = altSayfa.LISTELE;
                    child.SAYFA_ID = altSayfa.SAYFA_ID;
                    child.SIL = altSayfa.SIL;

                    liste.Add(child);
                }
               
            }

            EntityFramework.Utilities.EFBatchOperation
                        .For(entities, entities.TBL_KULLANICI_SAYFA_YETKI)
                        .InsertAll(liste);
        }
    }
}
