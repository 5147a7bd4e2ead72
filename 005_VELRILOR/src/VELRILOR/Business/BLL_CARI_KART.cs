/*
 * Keeps customer cards (TBL_CARI_KART) in step with records that carry an ERP_ID. Two queries
 * split the cards into those with an ERP_ID and those without. CariAdreslerEkle gives each card an
 * address row of type 5. CariGuncelle later looks up that same type-5 row to refresh it. Both
 * batch methods open their own MELRAVEXEntities on BaseRepository.conStr and write through
 * EFBatchOperation rather than the inherited per-row methods.
 */
using EntityFramework.Utilities;
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_CARI_KART:BllBaseAbstract<TBL_CARI_KART>
    {
        /// <summary>
        /// Returns only the ERP_ID strings, not the cards, for every card whose ERP_ID is neither
        /// null nor empty.
        /// </summary>
        public List<String> LogoErpOlanMusteriler()
        {
            List<String> logoErpOlanMusteriler =
            new BLL_CARI_KART().GetAll(a => a.ERP_ID != null && a.ERP_ID != "").Select(a => a.ERP_ID).ToList();

            return logoErpOlanMusteriler;
        }

        /// <summary>
        /// Selects cards whose ERP_ID is null, leaving out the card with ID 1; a card with an
        /// empty-string ERP_ID is in neither this list nor the one above.
        /// </summary>
        public List<TBL_CARI_KART> LogoErpOlmayanMusteriler()
        {
            return new BLL_CARI_KART().GetAll(p => p.ERP_ID == null && p.ID != 1).ToList();
        }

        /// <summary>
        /// Builds one TBL_ADRES per card, copying ADRES and TARIF, and inserts them in a single
        /// batch; an empty list skips the database entirely.
        /// </summary>
        public void CariAdreslerEkle(List<TBL_CARI_KART> cariListesi)
        {
            try
            {
                if (cariListesi.Count > 0)
                {
                    List<TBL_ADRES> adresList = new List<TBL_ADRES>();

                    foreach (TBL_CARI_KART c in cariListesi)
                    {
                        TBL_ADRES adres = new TBL_ADRES();
                        adres.CARIKART_ID = c.ID;
                        adres.ADRES = c.ADRES;
                        adres.ADRES_TARIFI = c.TARIF;
                        adres.ADRES_TANIMI = "Adres";
                        // Type 5 is the value CariGuncelle searches for when it later updates this
                        // address.
                        adres.ADRES_TIPI = 5;
                        adresList.Add(adres);
                    }

                    var entities = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                    EntityFramework.Utilities.EFBatchOperation
                        .For(entities, entities.TBL_ADRES)
                        .InsertAll(adresList);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies fields from guncellenecekCariler onto the stored rows in guncellenecekCarilerVT,
        /// matched by ERP_ID, then batch-writes the listed columns for every row in
        /// guncellenecekCarilerVT, matched or not.
        /// </summary>
        public void CariGuncelle(List<TBL_CARI_KART> guncellenecekCariler,List<TBL_CARI_KART> guncellenecekCarilerVT)
        {
            var entities = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

            foreach (var item in guncellenecekCarilerVT)
            {
                // If several incoming records share an ERP_ID, only the first is used; unmatched
                // stored rows are left as they are but are still written by the batch update.
                var fark = guncellenecekCariler.Where(a => a.ERP_ID == item.ERP_ID).FirstOrDefault();

                if (fark != null)
                {
                    // Only the first type-5 address of the card is updated, through BLL_ADRES, one
                    // row at a time before the batch below.
                    TBL_ADRES adres = new BLL_ADRES().GetAll(a=>a.ADRES_TIPI == 5 && a.CARIKART_ID == item.ID).FirstOrDefault();

                    if (adres !=null)
                    {
                        adres.ADRES = fark.ADRES;
                        new BLL_ADRES().Update(adres);
                    }
                   
                    // A stored CARI_TIP of 4, 5, 6 or 7 is kept; any other type is replaced by the
                    // incoming one.
                    if (item.CARI_TIP != 5 && item.CARI_TIP != 4 && item.CARI_TIP != 6 && item.CARI_TIP != 7)
                        item.CARI_TIP = fark.CARI_TIP;

                    item.CARI_KOD = fark.CARI_KOD;
                    item.E_POSTA = fark.E_POSTA;
                    item.TC_KIMLIK_NO = fark.TC_KIMLIK_NO;
                    item.TELEFON = fark.TELEFON;
                    item.TELEFON2 = fark.TELEFON2;
                    item.UNVAN = fark.UNVAN;
                    item.VERGI_DAIRESI = fark.VERGI_DAIRESI;
                    item.VERGI_NO = fark.VERGI_NO;
                    item.YETKILI_KISI = fark.YETKILI_KISI;
                    item.AKTIF = fark.AKTIF;

                    //Gizli Alanlar
                    item.CINSIYET = fark.CINSIYET;
                    item.INDIRIM_GRUP_ID = fark.INDIRIM_GRUP_ID;
                    item.TC_KIMLIK_NO = fark.TC_KIMLIK_NO;
                    item.ERP_BORC = fark.ERP_BORC;
                    item.ERP_ALACAK = fark.ERP_ALACAK;
                }
            }

            // ADRES is among the written columns, but item.ADRES is not reassigned above, so that
            // column receives each stored row's existing value.
            EntityFramework.Utilities.EFBatchOperation
            .For(entities, entities.TBL_CARI_KART)
            .UpdateAll(guncellenecekCarilerVT,x =>x.ColumnsToUpdate(c=>c.ADRES,c=>c.CARI_KOD,
                                                                                  c=>c.E_POSTA,
                                                                                  c=>c.TC_KIMLIK_NO,
                                                                                  c=>c.TELEFON,
                                                                                  c=>c.TELEFON2,
                                                                                  c=>c.UNVAN,
                                                                                  c=>c.VERGI_DAIRESI,
                                                                                  c=>c.VERGI_NO,
                                                                                  c=>c.CARI_TIP,
                                                                                  c=>c.ERP_BORC,
                                                                                  c=>c.ERP_ALACAK,
                                                                                  c=>c.YETKILI_KISI,
                                                                                  c=>c.AKTIF,
                                                                                  c=>c.CINSIYET,
                                                                                  c=>c.INDIRIM_GRUP_ID),null);
            
        }
    }
}
