/*
 * Turns order detail rows into order headers with their lines, one header per calendar day.
 * logoPerakendeSiparislerAyarla trims each row's timestamp to its date and groups rows by day.
 * Within each day it merges identical lines and passes each merged line to logoSiparisDetayHazirla
 * to build the line record. It then adds the line amounts into the header totals. Salesman,
 * warehouse and branch come from the shared StaticSinif.m320Kullanici, and each header's temporary
 * id is recorded in esitlemeListesi.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using MELVEREX.Entities.Objects;
using VELRILOR.Base;
using DRANOREL;
using DRANOREL.Entity;

namespace TELVILIN.Controllers.Yonetim
{
    public partial class YonetimController : ApiController
    {
        public List<_ORDERFICHE_WITH_DETAILS> logoPerakendeSiparislerAyarla(List<DRANOREL.VW_SIPARIS_DETAY> siparisDetaylar,int mtype,int cariId,DRANOREL.SBT_SISTEM sistemAyarlari)
        {
        	            // Headers get negative temporary ids. Because of the pre-decrement below,
        	            // the first header gets -2, the next -3, and so on.
        	            int PK_ID_SAYI = -1;
        	            foreach (var x in siparisDetaylar)
        	            {
        	                // This changes the caller's rows in place. It drops the time of day so
        	                // that rows from the same day share one grouping key.
        	                x.SIPARS_DETAY_ISLEM_TARIHI = DateTime.Parse(x.SIPARS_DETAY_ISLEM_TARIHI.Value.ToShortDateString());
        	            }
        	            var gruplarcs = siparisDetaylar.GroupBy(c => new { c.SIPARS_DETAY_ISLEM_TARIHI })
        	                                           .Select(gcs => new Ls_SiparisDetaytarihGruplu()
        	                                           {
        	                                               date = gcs.Key.SIPARS_DETAY_ISLEM_TARIHI.Value,
        	                                               detaylar = gcs.ToList()
        	                                           }).ToList();
        	            List<_ORDERFICHE_WITH_DETAILS> createdOrders = new List<_ORDERFICHE_WITH_DETAILS>();
        	                foreach (var grup in gruplarcs)
        	                    {
        	                _ORDERFICHE_WITH_DETAILS order = new _ORDERFICHE_WITH_DETAILS();
        	                LS_Siparis siparisTmp = new LS_Siparis();
        	                List<LS_SiparisDetay> siparisDetaylar2 = new List<LS_SiparisDetay>();
        	                string ficheNoAdı2 = "";
        	                try
        	                {
        	                    // The number is always built from the first row of the first day
        	                    // group, whatever group is being built. If the builder throws, 16
        	                    // hex characters of a new GUID take its place.
        	                    ficheNoAdı2 = FaturafisNoOlustur(sistemAyarlari, gruplarcs[0].detaylar[0].SIPARIS_ID.Value);
        	                }
        	                catch
        	                {
        	                    ficheNoAdı2 = Guid.NewGuid().ToString().Replace("-","").Substring(0, 16);
        	                }
        	                siparisTmp.FICHENO = ficheNoAdı2;
        	                // An mtype of 1 gives code 1. Any other value gives code 7.
        	                siparisTmp.TRCODE = mtype == 1 ? short.Parse("1") : short.Parse("7");
        	                siparisTmp.DATE_ = grup.date;
        	                siparisTmp.CLIENTREF = cariId;
        	                siparisTmp.ADDDISCOUNTS = 0;
        	                siparisTmp.TOTALDISCOUNTS = 0;
        	                siparisTmp.TOTALDISCOUNTED = 0;
        	                siparisTmp.TOTALVAT = 0;
        	                siparisTmp.GROSSTOTAL = 0;
        	                siparisTmp.NETTOTAL = 0;
        	                siparisTmp.REPORTNET = 0;
        	                siparisTmp.TRNET = 0;
        	                siparisTmp.GENEXP1 = "";
        	                siparisTmp.GENEXP2 = "";
        	                siparisTmp.GENEXP3 = "";
        	                // These three values are read from the shared static user, so it must
        	                // be set before this method is called.
        	                siparisTmp.SALESMANREF = StaticSinif.m320Kullanici.SLSMAN_REF;
        	                siparisTmp.SOURCEINDEX = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
        	                siparisTmp.STATUS = 1;
        	                siparisTmp.BRANCH = StaticSinif.m320Kullanici.BRANCH_ID;
        	                siparisTmp.M_TYPE = mtype;

        	                // The same decremented value is stored both on the header and on the
        	                // mapping entry below. This links the temporary id to the distinct
        	                // order ids that went into this day.
        	                siparisTmp.PK_ID = --PK_ID_SAYI;
        	                List<int> liste = grup.detaylar.Select(a => a.SIPARIS_ID.Value).Distinct().ToList();
        	                GrupluSiparisPKIDEsitleme pkIDEsitleme = new GrupluSiparisPKIDEsitleme();
        	                pkIDEsitleme.PK_ID = PK_ID_SAYI;
        	                pkIDEsitleme.SiparisIDList = liste;
        	                esitlemeListesi.Add(pkIDEsitleme);
        	                // Rows that match on product, VAT, unit, unit set, unit values, price
        	                // and date are merged into one line with a summed quantity. For rows
        	                // with status 1 or 2, the full price times quantity is added to the
        	                // discount, so they count as fully discounted. The merged status is
        	                // reset to 0, so logoSiparisDetayHazirla does not apply that rule a
        	                // second time.
        	                var detayDbList = grup.detaylar.GroupBy(c => new { c.URUN_ERP_ID,c.KDV, c.BIRIM_ID, c.BIRIM_SET_ID, c.BIRIM_DEGER, c.ANA_BIRIM_DEGER, c.BIRIM_FIYAT, c.SIPARS_DETAY_ISLEM_TARIHI })
        	                                              .Select(gcs => new VW_SIPARIS_DETAY()
        	                                              {
        	                                                  URUN_ERP_ID = gcs.Key.URUN_ERP_ID,
        	                                                  KDV = gcs.Key.KDV,
        	                                                  BIRIM_ID = gcs.Key.BIRIM_ID,
        	                                                  BIRIM_SET_ID = gcs.Key.BIRIM_SET_ID,
        	                                                  BIRIM_DEGER = gcs.Key.BIRIM_DEGER,
        	                                                  ANA_BIRIM_DEGER = gcs.Key.ANA_BIRIM_DEGER,
        	                                                  BIRIM_FIYAT = gcs.Key.BIRIM_FIYAT,
        	                                                  SIPARS_DETAY_ISLEM_TARIHI = gcs.Key.SIPARS_DETAY_ISLEM_TARIHI,
        	                                                  INDIRIM_TUTARI= gcs.Sum(a=>a.INDIRIM_TUTARI) + gcs.Where(a=>a.DURUM_ID==1 || a.DURUM_ID==2).Sum(a => a.BIRIM_FIYAT * decimal.Parse(a.MIKTAR.ToString() )) ,
        	                                                  MIKTAR = gcs.Sum(a => a.MIKTAR),
        	                                                  DURUM_ID = 0
        	                                              }).ToList();

        	                foreach (var detayDb in detayDbList)
        	                {
        	                    LS_SiparisDetay detay = new LS_SiparisDetay();
        	                    detay = logoSiparisDetayHazirla(detayDb, cariId);
        	                    decimal detayBirimFiyati;
        	                    decimal detayBirimFiyatiIndirimsizKdvsiz;
        	                    double detayBirimFiyatiIndirimluKdvsiz;
        	                    double detaySatiraAitNetTutar;
        	                    // Prices are treated as VAT-inclusive. Example: price 118 with
        	                    // quantity 1 and VAT 18 gives 118 gross and 100 without VAT.
        	                    detayBirimFiyati = detayDb.BIRIM_FIYAT.Value * decimal.Parse(detayDb.MIKTAR.ToString());
        	                    detayBirimFiyatiIndirimsizKdvsiz = (detayDb.BIRIM_FIYAT.Value * decimal.Parse(detayDb.MIKTAR.ToString())) / (1 + decimal.Parse(detay.VAT.ToString()) / 100);
        	                    // This is the VAT-inclusive amount after the discount. With a
        	                    // discount of 11.8 in the example it comes to 106.2, which becomes
        	                    // the line's net.
        	                    detayBirimFiyatiIndirimluKdvsiz = double.Parse(detayBirimFiyati.ToString()) - double.Parse(detayDb.INDIRIM_TUTARI.Value.ToString());
        	                    detaySatiraAitNetTutar = detayBirimFiyatiIndirimluKdvsiz;


        	                    // In the example, GROSSTOTAL gains 100, TOTALDISCOUNTS gains 10
        	                    // and TOTALDISCOUNTED gains 90. The VAT rate used is the one
        	                    // copied into the line record.
        	                    siparisTmp.GROSSTOTAL += double.Parse(detayBirimFiyatiIndirimsizKdvsiz.ToString());
        	                    siparisTmp.TOTALDISCOUNTS += double.Parse((detayDb.INDIRIM_TUTARI.Value / (1 + decimal.Parse(detay.VAT.ToString()) / 100)).ToString()); //YALNZICA KDVSIZ INdİRİM TUTARI
        	                    siparisTmp.TOTALDISCOUNTED += double.Parse(detayBirimFiyatiIndirimsizKdvsiz.ToString()) - double.Parse((detayDb.INDIRIM_TUTARI.Value / (1 + decimal.Parse(detay.VAT.ToString()) / 100)).ToString()); //BRUT FİYAT İNDİRİMLİ KDVSİZ
        	                    siparisTmp.NETTOTAL += detaySatiraAitNetTutar; //YALNICA İNDİRİMLİ KDVYİ HAVİ TUTAR
        	                    // This takes the VAT back out of the discounted amount. In the
        	                    // example it is 106.2 − 106.2 / 1.18 = 16.2.
        	                    siparisTmp.TOTALVAT += detayBirimFiyatiIndirimluKdvsiz - (detayBirimFiyatiIndirimluKdvsiz / (1 + double.Parse(detay.VAT.ToString()) / 100));

        	                    siparisDetaylar2.Add(detay);
        	                }
        	                // REPORTNET is copied from NETTOTAL only after every line of the day
        	                // has been added.
        	                siparisTmp.REPORTNET = siparisTmp.NETTOTAL;
        	                order.ORDER_FICHE = siparisTmp;
        	                order.ORDER_DETAILS = siparisDetaylar2;
        	                createdOrders.Add(order);
        	                    }

        	                return createdOrders;
        }



        /// <summary>
        /// Builds one line record from a detail row. It works out the discount as a percentage of
        /// the VAT-inclusive line total and builds the line description. It can change the row's
        /// discount.
        /// </summary>
        public LS_SiparisDetay logoSiparisDetayHazirla(DRANOREL.VW_SIPARIS_DETAY detayDb, int cariId)
        {
            decimal detayBirimFiyatiKdvli = 0;
            detayBirimFiyatiKdvli = detayDb.BIRIM_FIYAT.Value* decimal.Parse(detayDb.MIKTAR.ToString());
            // Status 1 or 2 makes the discount equal to the whole line total, which comes out as a
            // 100% discount. Rows merged by logoPerakendeSiparislerAyarla have status 0 and skip
            // this.
            if (detayDb.DURUM_ID == 1 || detayDb.DURUM_ID == 2)
            {
                detayDb.INDIRIM_TUTARI=detayBirimFiyatiKdvli;
            }

            decimal detayYuzdelikIndirimMiktar = 0;
            // A total of zero or less leaves the percentage at 0 and avoids dividing by zero.
            // Example: 11.8 on 118 gives 10.00.
            if (detayBirimFiyatiKdvli > 0)
            {
                detayYuzdelikIndirimMiktar = decimal.Round(100 * detayDb.INDIRIM_TUTARI.Value / detayBirimFiyatiKdvli, 2);
            }

            LS_SiparisDetay detay = new LS_SiparisDetay();
            // The stock reference is -1 when the id is null or empty. When the id is present but
            // not a number, TryParse fails and leaves it at 0.
            int stokRef = -1;
            if (detayDb.URUN_ERP_ID != null && detayDb.URUN_ERP_ID != ""){
                int.TryParse(detayDb.URUN_ERP_ID,out stokRef);
            }
            detay.STOCKREF = stokRef;
            detay.AMOUNT = detayDb.MIKTAR;
            detay.VAT = detayDb.KDV;
            detay.LINEEXP = "";
            if (detayDb.TANIMLANAN_SURE != null)
            {
                detay.LINEEXP = detay.LINEEXP + detayDb.TANIMLANAN_SURE + " " + detayDb.BIRIM_ADI;
            }
            // The status texts replace any duration text built just above.
            if (detayDb.DURUM_ID == 1)
            {
                detay.LINEEXP = "IKRAM";
            }
            else if (detayDb.DURUM_ID == 2)
            {
                detay.LINEEXP = "IADE";
            }

            detay.CLIENTREF = cariId;
            detay.UOMREF = detayDb.BIRIM_ID;
            detay.SPECODE = "";
            detay.USREF = detayDb.BIRIM_SET_ID;
            detay.UINFO1 = detayDb.ANA_BIRIM_DEGER;
            detay.UINFO2 = detayDb.BIRIM_DEGER;
            detay.DISCOUNT1 = double.Parse(detayYuzdelikIndirimMiktar.ToString());
            detay.DISCOUNT2 = 0;
            detay.DISCOUNT3 = 0;
            detay.PRICE = double.Parse(detayDb.BIRIM_FIYAT.ToString());
            detay.PRCURR = 0;
            detay.PRPRICE = 0;
            detay.GUID = System.Guid.NewGuid().ToString();
            detay.DORESERVE = 0;
            // The due date is today at midnight. The line date is the detail's own date.
            detay.DUEDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
            // The price is stored as VAT-inclusive, which matches how the totals treat
            // BIRIM_FIYAT.
            detay.VATINC = 1;

            detay.STATUS = 1;
            detay.SOURCEINDEX = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
            detay.DATE_ = DateTime.Parse(detayDb.SIPARS_DETAY_ISLEM_TARIHI.Value.ToShortDateString());

            // When there is already text, the row's special description is added after a "*"
            // separator and the whole string is cut to 250 characters. When there is none, the
            // special description is used alone, even if it is null.
            if (detay.LINEEXP.Length>0)
            {
            	detay.LINEEXP = (detay.LINEEXP+"*"+detayDb.SATIR_OZEL_ACIKLAMA).Length > 250 ? (detay.LINEEXP + "*" + detayDb.SATIR_OZEL_ACIKLAMA).Substring(0, 250) : detay.LINEEXP + "*" +detayDb.SATIR_OZEL_ACIKLAMA;
            }else{
	            detay.LINEEXP = detayDb.SATIR_OZEL_ACIKLAMA;
            }
            return detay;
        }
    }
}
