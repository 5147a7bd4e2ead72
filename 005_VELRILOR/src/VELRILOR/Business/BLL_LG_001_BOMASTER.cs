/*
 * Reads recipe lines from the view, groups them into recipes, and writes chosen recipes into the
 * recipe header and line tables. ReceteVeDetaylari gives the grouped recipes. ReceteEntegrasyonu
 * loads every existing recipe once through ReceteVeDetaylari, matches each incoming recipe by its
 * main product ERP id, creates a header when none matches, then adds or updates its lines. Recipes
 * or lines that cannot be written are returned as EntegreReceteSonuc entries, so an empty list
 * means every recipe was written.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_LG_001_BOMASTER : BllBaseAbstract<LG_001_BOMASTER>
    {
        /// <summary>
        /// ERP'de Otomatik Reçete Entegrasyonu veya Manuel Reçete Entegrasyonu yaptıktan sonra Tablette Reçete Seçimi İçin kullanılan Kod Burada ERP'deki Mevcut Reçetler ve Detaylar Çekiliyor
        /// </summary>
        public List<ReceteVeDetaylari> ReceteVeDetaylari(string aranan)
        {
            List<ReceteVeDetaylari> sonuclar = new List<ReceteVeDetaylari>();
            // An empty search string returns every view row; otherwise NAME is matched
            // case-insensitively by substring.
            var d = new VELRILOR.View.BLL_VIEW_BOMLINE().GetAll(a => aranan == string.Empty ? true : a.NAME.ToLower().Contains(aranan.ToLower())).ToList();
            // Rows sharing NAME, MAINPRODREF, ANA_URUN_ERP_ID and BOMMASTERREF become one recipe,
            // so three view rows with the same four values give one entry with three details.
            sonuclar = d.GroupBy(c => new { c.NAME, c.MAINPRODREF, c.ANA_URUN_ERP_ID, c.BOMMASTERREF }).Select(gcs => new ReceteVeDetaylari() { Recete = new VW_BOMLINE() { NAME = gcs.Key.NAME, MAINPRODREF = gcs.Key.MAINPRODREF, ANA_URUN_ERP_ID = gcs.Key.ANA_URUN_ERP_ID, BOMMASTERREF = gcs.Key.BOMMASTERREF }, ReceteDetaylari = gcs.ToList() }).ToList();
            return sonuclar;
        }

        public List<EntegreReceteSonuc> ReceteEntegrasyonu(List<ReceteVeDetaylari> entegrasyonuYapilacakReceVeDetaylari)
        {
            List<EntegreReceteSonuc> entegrasyonSonuclari = new List<EntegreReceteSonuc>();
            // The empty search loads all recipes once, before the loop, so headers created inside
            // the loop are not found again by this list.
            var zenerpdekiRecete = new BLL_LG_001_BOMASTER().ReceteVeDetaylari("");
            foreach (var recete in entegrasyonuYapilacakReceVeDetaylari)
            {
                // Only the first recipe with the same main product ERP id is used.
                var kartHareket = zenerpdekiRecete.Where(a => a.Recete.ANA_URUN_ERP_ID == recete.Recete.ANA_URUN_ERP_ID).FirstOrDefault();
                int bomasterRef = -1;
                if (kartHareket == null)
                {
                    var urun = new BLL_URUN().GetAll(a => a.ERP_ID == recete.Recete.ANA_URUN_ERP_ID).FirstOrDefault();
                    if (urun != null)
                    {
                        // The new header is inactive but approved; CODE takes the ERP id and NAME
                        // is the product name plus a fixed suffix.
                        LG_001_BOMASTER bomAdd = new LG_001_BOMASTER(); //Reçete Genel Detaları
                        bomAdd.ACTIVE = 0;
                        bomAdd.APPROVED = 1;
                        bomAdd.CODE = recete.Recete.ANA_URUN_ERP_ID;
                        bomAdd.MAINPRODREF = urun.ID;
                        bomAdd.NAME = urun.ADI + " reçetesi";
                        new BLL_LG_001_BOMASTER().Add(bomAdd);
                        // The key is read after Add, so the line step below relies on Add having
                        // set LOGICALREF.
                        bomasterRef = bomAdd.LOGICALREF;
                    }
                    else
                    {
                        // When the main product is unknown, bomasterRef stays -1, no lines are
                        // written, and this entry carries only the product name, with
                        // EklenemeyenUrunler left null.
                        EntegreReceteSonuc sonuc = new EntegreReceteSonuc();
                        sonuc.AnaUrunAdi = recete.Recete.ANA_URUN_ADI;
                        entegrasyonSonuclari.Add(sonuc);
                    }
                }
                else
                {
                    bomasterRef = kartHareket.Recete.BOMMASTERREF.Value; // Reçete Genel Detaları
                }

                List<VW_BOMLINE> urunVarmiList = new List<VW_BOMLINE>();
                if(bomasterRef > 0)
                {
                    foreach (var rd in recete.ReceteDetaylari)
                    {
                        var urunVarmi = new BLL_URUN_BIRIM().GetAll(a => a.ERP_ID == rd.URUN_BRIM_ERP_ID).FirstOrDefault();
                        if (urunVarmi != null)
                        {
                            // An existing line is matched on product, unit and recipe header
                            // together, so running twice updates rather than duplicates it.
                            LG_001_BOMLINE bline = new BLL_LG_001_BOMLINE().GetAll(a => a.ITEMREF == urunVarmi.URUN_ID && a.UOMREF == urunVarmi.BIRIM_ID && a.BOMMASTERREF == bomasterRef).FirstOrDefault();
                            bool newItem = false;
                            if (bline == null)
                            {
                                bline = new LG_001_BOMLINE();
                                newItem = true;
                            }
                            bline.AMOUNT = rd.AMOUNT;
                            bline.ITEMREF = urunVarmi.URUN_ID;
                            bline.UINFO1 = rd.UINFO1;
                            bline.UINFO2 = rd.UINFO2;
                            bline.UOMREF = urunVarmi.BIRIM_ID;
                            bline.BOMMASTERREF = bomasterRef;
                            bline.SCRAPFACT = rd.SCRAPFACT;
                            bline.LINETYPE = rd.LINETYPE;
                            if (newItem)
                                new BLL_LG_001_BOMLINE().Add(bline);
                            else
                                new BLL_LG_001_BOMLINE().Update(bline);
                        }
                        else
                        {
                            // Details whose unit ERP id has no match are collected for the result
                            // instead of being written.
                            urunVarmiList.Add(rd);
                        }
                    }
                }
                if (urunVarmiList.Count > 0)
                {
                    EntegreReceteSonuc sonuc = new EntegreReceteSonuc();
                    sonuc.AnaUrunAdi = recete.Recete.NAME;
                    sonuc.EklenemeyenUrunler = urunVarmiList;
                    entegrasyonSonuclari.Add(sonuc);
                }
            }
            return entegrasyonSonuclari;
        }
    }

    /// <summary>
    /// Reports a recipe that could not be fully written.
    /// </summary>
    public class EntegreReceteSonuc
    {
        public string AnaUrunAdi { get; set; }

        /// <summary>
        /// Null when the main product itself was missing.
        /// </summary>
        public List<VW_BOMLINE> EklenemeyenUrunler { get; set; }
    }
}
