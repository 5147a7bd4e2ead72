/*
 * Turns order lines into stock slips for production. UretimFisiOlustur drops lines with DURUM_ID
 * 4, merges the rest with quantities summed, and hands them to ReceteListesi. For each matching
 * recipe, ReceteListesi posts a scrap slip, an input slip for the produced item and a consumption
 * slip for its materials through BLL_LG_001_01_STFICHE. It then calls itself on the materials, so
 * materials with their own recipes are produced in turn. The field uretimeSokulanUrunIDList is
 * shared across these recursive calls and across later calls on the same instance.
 * DisKaynakliSarfFisiOlustur separately posts one consumption slip built from the options chosen
 * on order lines.
 */
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_URETIM
    {

        /// <summary>
        /// Collects every option row of the given order lines into one list of stock lines and
        /// posts it as a single consumption slip for siparisID. Each line uses the option's depot,
        /// parsed by TryToParse, for all four warehouse and cost-group fields. The product ERP id
        /// passed on is the last option's; a null one is replaced by "-1" on the option object
        /// itself, so options with "7" then null send "-1". Nothing is posted when there are no
        /// options.
        /// </summary>
        public void DisKaynakliSarfFisiOlustur(List<VW_SIPARIS_DETAY> siparisDetaylari, int siparisID)
        {
            List<long> siparisDetayIDListesi = siparisDetaylari.Select(a => a.ID).ToList();

            List<VW_SIPARIS_DETAY_SECENEK> seceneListesi = new BLL_VIEW_SIPARIS_DETAY_SECENEK().GetAll(p => siparisDetayIDListesi.Contains(p.SIPARIS_DETAY_ID.Value)).ToList();

            List<LG_001_01_STLINE> stlineListesi = new List<LG_001_01_STLINE>();
            string ANA_URUN_ERP_ID = "";
            foreach (VW_SIPARIS_DETAY_SECENEK secenek in seceneListesi)
            {
                short srcIndex = 0;
                srcIndex = TryToParse(secenek.ERP_DEPO_ID);
                LG_001_01_STLINE stlineDetay = new LG_001_01_STLINE
                {
                    STOCKREF = secenek.URUN_ID,
                    UOMREF = secenek.BIRIM_ID,
                    UINFO1 = secenek.ANA_BIRIM_DEGER,
                    UINFO2 = secenek.BIRIM_DEGER,
                    SOURCEINDEX = srcIndex,
                    SOURCECOSTGRP = srcIndex,
                    DESTINDEX = srcIndex,
                    DESTCOSTGRP = srcIndex,
                    AMOUNT = secenek.TOPLAM_KULLANILAN_MIKTAR,
                };
                stlineListesi.Add(stlineDetay);
                if (secenek.ANA_URUN_ERP_ID == null)
                {
                    secenek.ANA_URUN_ERP_ID = "-1";
                }
                ANA_URUN_ERP_ID = secenek.ANA_URUN_ERP_ID.ToString();
            }
            if (stlineListesi.Count > 0)
                new BLL_LG_001_01_STFICHE().SarfFisiEkle(stlineListesi, siparisID, ANA_URUN_ERP_ID);
        }

        public void UretimFisiOlustur(List<VW_SIPARIS_DETAY> siparisDetaylari, int siparisBaslikID)
        {
            siparisDetaylari = siparisDetaylari.Where(a => a.DURUM_ID != 4).ToList();

            // Lines that share unit, unit values, ERP id and depot merge into one row. Two such
            // lines with MIKTAR 2 and 3 give one row of 5, with URUN_ID, BIRIM_ID and BIRIM_SET_ID
            // taken from the group's first line.
            var urunGrouped = siparisDetaylari.GroupBy(c => new { c.URUN_BIRIM_ID, c.ANA_BIRIM_DEGER, c.BIRIM_DEGER, c.URUN_ERP_ID, c.ERP_DEPO_ID }).Select(gcs => new VW_SIPARIS_DETAY()
            {
                URUN_BIRIM_ID = gcs.Key.URUN_BIRIM_ID,
                URUN_ERP_ID = gcs.Key.URUN_ERP_ID,
                URUN_ID = gcs.FirstOrDefault().URUN_ID,
                BIRIM_ID = gcs.FirstOrDefault().BIRIM_ID,
                BIRIM_SET_ID = gcs.FirstOrDefault().BIRIM_SET_ID,
                ANA_BIRIM_DEGER = gcs.Key.ANA_BIRIM_DEGER,
                BIRIM_DEGER = gcs.Key.BIRIM_DEGER,
                MIKTAR = gcs.Sum(a => a.MIKTAR),
                ERP_DEPO_ID = gcs.Key.ERP_DEPO_ID
            }).ToList();

            ReceteListesi(urunGrouped, siparisBaslikID);
        }

        /// <summary>
        /// Holds the item of each processed recipe's first LINETYPE 4 line. ReceteListesi skips any
        /// recipe whose MAINPRODREF is listed here, and the list lives as long as the instance, not
        /// just one call.
        /// </summary>
        private List<int> uretimeSokulanUrunIDList = new List<int>();
        /// <summary>
        /// Loads recipe headers whose main product is among the lines' URUN_ID values and not in
        /// uretimeSokulanUrunIDList. For each one it posts slips, then calls itself with the
        /// recipe's material lines as new order lines. A call that finds no recipe, as for an empty
        /// list, ends the recursion. A null URUN_ID throws at Value.
        /// </summary>
        public void ReceteListesi(List<VW_SIPARIS_DETAY> siparisDetaylari, int siparisBaslikID)
        {
            List<int> urunIdListesi = siparisDetaylari.Select(a => a.URUN_ID.Value).ToList();

            List<LG_001_BOMASTER> aktifReceteler = new BLL_LG_001_BOMASTER().GetAll(a => !uretimeSokulanUrunIDList.Contains((int)a.MAINPRODREF) && urunIdListesi.Contains((int)a.MAINPRODREF)).ToList();

            foreach (LG_001_BOMASTER item in aktifReceteler)
            {
                #region
                VW_SIPARIS_DETAY sipDetay = siparisDetaylari.Where(a => a.URUN_ID == item.MAINPRODREF).FirstOrDefault();


                // Quantity in main units: MIKTAR 10 with BIRIM_DEGER 6 and ANA_BIRIM_DEGER 1 gives
                // 60.
                double BirimDeger = (double)((sipDetay.MIKTAR * sipDetay.BIRIM_DEGER) / sipDetay.ANA_BIRIM_DEGER);
                #endregion

                int masterID = item.LOGICALREF;
                #region Recete Urün ve Hammaddelerini bul
                List<VW_BOMLINE> receteStoklari = new BLL_VIEW_BOMLINE().GetAll(a => a.BOMMASTERREF == masterID).ToList();
                #endregion

                List<LG_001_01_STLINE> STLINEList = new List<LG_001_01_STLINE>();
                #region Sadece Hammaddeler için Çıkış Fişi Oluştur
                // Material lines are LINETYPE 4 and 2. The LINETYPE 4 line read below as the batch
                // size is among them, so it is consumed as well.
                List<VW_BOMLINE> HAMMDDELER = receteStoklari.Where(a => a.LINETYPE == 4 || a.LINETYPE == 2).ToList();
                #endregion

                #region Sadece Urun için Giriş Fişi Oluştur
                List<VW_BOMLINE> URUN = receteStoklari.Where(a => a.LINETYPE == 0).ToList();
                #endregion

                List<LG_001_01_STLINE> STLINEURUN = new List<LG_001_01_STLINE>();
                List<LG_001_01_STLINE> STLINEHAMMERDERLER = new List<LG_001_01_STLINE>();
                #region Tek Urundeki Toplam Malzeme miktarları
                double ORAN = 1;
                // The first LINETYPE 4 line's AMOUNT divides the quantity, so 60 with an AMOUNT of
                // 4 gives 15.00 after rounding to two places. Without such a line the ratio stays
                // 1.
                VW_BOMLINE recMain = receteStoklari.Where(a => a.LINETYPE == 4).FirstOrDefault();


                if (recMain != null)
                {
                    uretimeSokulanUrunIDList.Add(recMain.ITEMREF.Value);
                    ORAN = recMain.AMOUNT.Value;
                }
                BirimDeger = Math.Round((BirimDeger / ORAN), 2);
                #endregion

                // This loop runs before the loops below scale AMOUNT in place on the same objects,
                // so scrap uses the unscaled recipe amount. AMOUNT 2 with SCRAPFACT 5 and a factor
                // of 15 gives 2 * 5 / 100 * 15 = 1.5.
                foreach (VW_BOMLINE receteSto in receteStoklari.Where(a => a.SCRAPFACT > 0).ToList())
                {
                    #region Bir tane masterdaki toplam urunlerin üzerine miktarı hesapla
                    // Copies the view row's matching properties into an LG_001_BOMLINE through
                    // JSON; item, unit and unit values are then read from the copy.
                    string JSON = JsonConvert.SerializeObject(receteSto, Newtonsoft.Json.Formatting.Indented);
                    LG_001_BOMLINE re = JsonConvert.DeserializeObject<LG_001_BOMLINE>(JSON);

                    short SRCIndex = 0;
                    if (StaticSinif.m320Kullanici != null)
                        if (StaticSinif.m320Kullanici.WAREHOUSE_REF.HasValue)
                            SRCIndex = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());

                    // Scrap lines take their warehouse from the order line's ERP_DEPO_ID; a depot
                    // that does not parse gives 0.
                    SRCIndex = TryToParse(sipDetay.ERP_DEPO_ID);
                    LG_001_01_STLINE stline = new LG_001_01_STLINE
                    {
                        AMOUNT = receteSto.AMOUNT * receteSto.SCRAPFACT / 100 * BirimDeger,
                        SOURCEINDEX = SRCIndex,
                        SOURCECOSTGRP = SRCIndex,
                        DESTINDEX = SRCIndex,
                        DESTCOSTGRP = SRCIndex,
                        STOCKREF = re.ITEMREF,
                        UOMREF = re.UOMREF,
                        UINFO1 = re.UINFO1,
                        UINFO2 = re.UINFO2,
                    };
                    STLINEList.Add(stline);
                    #endregion
                }

                // Product ERP id sent with every slip of this recipe; a null URUN_ERP_ID sends
                // "0".
                string detayErpID = "0";
                if (sipDetay.URUN_ERP_ID != null)
                {
                    detayErpID = sipDetay.URUN_ERP_ID.ToString();
                }
                #region ÇIKIŞ FİŞİ
                if (STLINEList.Count > 0)
                    new BLL_LG_001_01_STFICHE().FireFisiEkle(STLINEList, siparisBaslikID, detayErpID);
                #endregion

                #region GİRİŞ FİŞİ
                if (URUN.Count > 0)
                {
                    foreach (VW_BOMLINE and in URUN)
                    {
                        and.AMOUNT = and.AMOUNT * BirimDeger;

                        LG_001_01_STLINE stline = new LG_001_01_STLINE();

                        // Input lines use the signed-in user's WAREHOUSE_REF, or 0 when there is
                        // no user or no warehouse. Scrap and consumption lines use the order
                        // line's depot instead.
                        short SRCIndex = 0;
                        if (StaticSinif.m320Kullanici != null)
                            if (StaticSinif.m320Kullanici.WAREHOUSE_REF.HasValue)
                                SRCIndex = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());

                        stline.AMOUNT = and.AMOUNT;
                        stline.SOURCEINDEX = SRCIndex;
                        stline.SOURCECOSTGRP = SRCIndex;
                        stline.DESTINDEX = SRCIndex;
                        stline.DESTCOSTGRP = SRCIndex;
                        stline.STOCKREF = and.ITEMREF;
                        stline.UOMREF = and.UOMREF;
                        stline.UINFO1 = and.UINFO1;
                        stline.UINFO2 = and.UINFO2;
                        STLINEURUN.Add(stline);

                    }
                    new BLL_LG_001_01_STFICHE().UretimdenGirisFisiEkle(STLINEURUN, siparisBaslikID, detayErpID);
                }
                #endregion

                #region SARF FİŞİ
                if (HAMMDDELER.Count > 0)
                {
                    foreach (VW_BOMLINE and in HAMMDDELER)
                    {
                        // Scaling in place matters: the material list built after this loop reads
                        // re.AMOUNT as the sub-order quantity, so 2 per batch becomes 30 for a
                        // factor of 15.
                        and.AMOUNT = and.AMOUNT * BirimDeger;

                        LG_001_01_STLINE stline = new LG_001_01_STLINE();
                        short SRCIndex = 0;
                        if (StaticSinif.m320Kullanici != null)
                            if (StaticSinif.m320Kullanici.WAREHOUSE_REF.HasValue)
                                SRCIndex = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
                        SRCIndex = TryToParse(sipDetay.ERP_DEPO_ID);
                        stline.AMOUNT = and.AMOUNT;
                        stline.SOURCEINDEX = SRCIndex;
                        stline.SOURCECOSTGRP = SRCIndex;
                        stline.DESTINDEX = SRCIndex;
                        stline.DESTCOSTGRP = SRCIndex;
                        stline.STOCKREF = and.ITEMREF;
                        stline.UOMREF = and.UOMREF;
                        stline.UINFO1 = and.UINFO1;
                        stline.UINFO2 = and.UINFO2;
                        STLINEHAMMERDERLER.Add(stline);

                    }
                    new BLL_LG_001_01_STFICHE().SarfFisiEkle(STLINEHAMMERDERLER, siparisBaslikID, detayErpID);
                }
                #endregion

                // Each material becomes an order line for the recursive call, carrying its scaled
                // amount, its unit values and the parent line's depot.
                List<VW_SIPARIS_DETAY> yarımamülListesi = new List<VW_SIPARIS_DETAY>();
                foreach (VW_BOMLINE re in HAMMDDELER)
                {

                    VW_SIPARIS_DETAY detay = new VW_SIPARIS_DETAY
                    {
                        URUN_ID = re.ITEMREF,
                        MIKTAR = re.AMOUNT,
                        BIRIM_DEGER = re.UINFO2,
                        ANA_BIRIM_DEGER = re.UINFO1,
                        URUN_ERP_ID = re.URUN_ERP_ID,
                        ERP_DEPO_ID = sipDetay.ERP_DEPO_ID,
                    };
                    yarımamülListesi.Add(detay);
                }
                ReceteListesi(yarımamülListesi, siparisBaslikID);
            }
        }
        /// <summary>
        /// Returns the value parsed as a 16-bit integer, or 0 when it is null, not numeric or out
        /// of range, so "40000" gives 0.
        /// </summary>
        static short TryToParse(string value)
        {
            short result = 0;
            bool success = Int16.TryParse(value, out result);
            if (success)
            {
                return result; // value  is  a  valid int
            }
            else
            {
                value = value ?? "";
                return 0;
                // value is not an int
            }
        }
    }
}
