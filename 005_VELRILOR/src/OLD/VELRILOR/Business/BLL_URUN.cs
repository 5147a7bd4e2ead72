/*
 * Product logic over TBL_URUN. LogoErpOlanUrunler lists the ERP ids that products carry.
 * TopluUrunKaydet inserts quick-entry products, each with one base unit and one price.
 * UrunMiktarlariGuncelleErpBazli compares ERP stock with local inputs and outputs per product and
 * posts each difference as an input or consumption slip through BLL_LG_001_01_STFICHE.
 */
using EntityFramework.Utilities;
using VELRILOR.Base;
using VELRILOR.View;
using DRANOREL;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VELRILOR.Business
{
    public class BLL_URUN : BllBaseAbstract<TBL_URUN>
    {
        /// <summary>
        /// Returns the ERP_ID of every product where it is neither null nor empty, one entry per
        /// product row.
        /// </summary>
        public List<string> LogoErpOlanUrunler()
        {
            List<string> urunErpIdList = new BLL_URUN().GetAll(a => a.ERP_ID != null && a.ERP_ID != "").Select(a => a.ERP_ID).ToList();
            return urunErpIdList;
        }

        /// <summary>
        /// Input row for TopluUrunKaydet; its single KDV value is copied into all five of the
        /// product's tax fields.
        /// </summary>
        public class MODEL_HIZLI_URUN
        {
            public string URUN_ADI { get; set; }
            public decimal URUN_FIYATI { get; set; }
            public int KATEGORI_ID { get; set; }
            public int BIRIM_ID { get; set; }
            public short KDV { get; set; }
            public byte URUN_TIP { get; set; }
        }
        /// <summary>
        /// Saves each product, then its unit, then its price, in that order because the unit needs
        /// the product's ID and the price needs the unit's ID, both read from the entity after Add.
        /// It returns false as soon as a product or unit insert reports failure or any exception
        /// occurs, and rows saved for earlier products stay. The price insert's result does not
        /// affect the return value. An empty list returns true.
        /// </summary>
        public bool TopluUrunKaydet(List<MODEL_HIZLI_URUN> urunler)
        {
            try
            {

                foreach (var urun in urunler)
                {
                    TBL_URUN urnKaydet = new TBL_URUN();
                    urnKaydet.ADI = urun.URUN_ADI;
                    urnKaydet.KATEGORI_ID = urun.KATEGORI_ID;
                    urnKaydet.SERVIS_AKTIF = false;
                    urnKaydet.SELF_SERVIS_AKTIF = false;
                    urnKaydet.PAKET_SERVIS_AKTIF = false;
                    urnKaydet.SECENEKLI_URUN = false;
                    urnKaydet.URUN_TIP = urun.URUN_TIP;


                    urnKaydet.KDV_IADE = urun.KDV;
                    urnKaydet.KDV_PERAKENDE_IADE = urun.KDV;
                    urnKaydet.KDV_PERAKENDE_SATIS = urun.KDV;
                    urnKaydet.KDV_SATINALMA = urun.KDV;
                    urnKaydet.KDV__SATIS = urun.KDV;
                    urnKaydet.AKTIF = true;

                    bool kydt1 = new BLL_URUN().Add(urnKaydet);



                    if (kydt1)
                    {
                        TBL_URUN_BIRIM urunBirimi = new TBL_URUN_BIRIM
                        {
                            URUN_ID = urnKaydet.ID,
                            BIRIM_ID = urun.BIRIM_ID,
                            ANA_BIRIM = true,
                            ANA_BIRIM_DEGER = urun.BIRIM_ID,
                            BIRIM_DEGER = urun.BIRIM_ID,
                            FIYAT = 0,
                            AKTIF = true
                        };

                        bool kydt2 = new BLL_URUN_BIRIM().Add(urunBirimi);

                        if (kydt2)
                        {
                            // The price is valid from now until one year later.
                            DateTime BugunuTarihiniBul = DateTime.Now;

                            TBL_URUN_FIYAT urunFiyati = new TBL_URUN_FIYAT
                            {
                                URUN_BIRIM_ID = urunBirimi.ID,
                                FIYAT = urun.URUN_FIYATI,
                                BIRIM_ID = urun.BIRIM_ID,
                                KDV_DAHIL = 1,
                                ONCELIK = 0,
                                DIGER_BIRIMLERE_CEVIRILEBILIR = 0,
                                FIYAT_TIP = 2,
                                FIYAT_BASLANGIC = BugunuTarihiniBul,
                                FIYAT_BITIS = BugunuTarihiniBul.AddYears(1),
                                ISKONTO1 = 0,
                                ISKONTO2 = 0,
                                ISKONTO3 = 0,
                                DOVIZ_CINS_ID = 160,
                                AKTIF = true
                            };
                            new BLL_URUN_FIYAT().Add(urunFiyati);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {

                return false;
            }
        }


        /// <summary>
        ///     Erp Stok Adedi ve MRC urun adedi eğer 1 tane uyuşmuyorsa eklenen veya çıkan miktar fark olarak gözükür
        /// </summary>
        /// <param name="islemYapilacakUrunler"></param>
        public void UrunMiktarlariGuncelleErpBazli(List<TBL_URUN> islemYapilacakUrunler)
        {
            // Works through its own context on BaseRepository.conStr and reads only VW_URUN rows
            // whose ERP_ID matches one of the given products.
            MRCEntities CONTEXT_MRC = new MRCEntities(BaseRepository.conStr);

            List<string> eklenecekStokKartlariErpIDList = islemYapilacakUrunler.Select(b => b.ERP_ID).ToList();
            List<VW_URUN> sonIslemdekiUrunler = CONTEXT_MRC.VW_URUN.Where(a => eklenecekStokKartlariErpIDList.Contains(a.ERP_ID)).ToList();
            List<LG_001_01_STLINE> cikacakListesi = new List<LG_001_01_STLINE>();
            List<LG_001_01_STLINE> eklenecektListesi = new List<LG_001_01_STLINE>();
            string ERPID = "";
            foreach (VW_URUN urun in sonIslemdekiUrunler)
            {
                double giris = urun.GIRIS.HasValue ? urun.GIRIS.Value : 0;
                double cikis = urun.CIKIS.HasValue ? urun.CIKIS.Value : 0;
                double erpStok = urun.ERP_STOK_MIKTARI.HasValue ? urun.ERP_STOK_MIKTARI.Value : 0;

                // Local stock is inputs minus outputs, with null counting as 0. ERP 12 against 10
                // in and 3 out gives 12 - 7 = 5, posted as an input slip of 5. ERP 4 against the
                // same gives -3, posted as a consumption slip of 3.
                double farkAdet = erpStok - (giris - cikis);

                ERPID = "";
                if (farkAdet != 0)
                {
                    // Lines use the view row's ID as the stock reference and 1 for both unit
                    // values.
                    LG_001_01_STLINE stline = new LG_001_01_STLINE();
                    stline.STOCKREF = urun.ID;
                    stline.UINFO1 = 1;
                    stline.UINFO2 = 1;
                    if (farkAdet > 0) // AZ GİRİS FAZLA STOK ÇIKIŞ GÖREREK
                    {
                        stline.AMOUNT = farkAdet;
                        eklenecektListesi.Add(stline);
                    }
                    else if (farkAdet < 0)
                    {
                        stline.AMOUNT = farkAdet * -1;
                        cikacakListesi.Add(stline);
                    }
                    ERPID = urun.ERP_ID;
                    // Each product with a difference is posted at once as its own slip, with order
                    // id 0 and that product's ERP_ID. The list is then renewed, so the next
                    // product starts empty.
                    if (cikacakListesi.Count > 0)
                    {
                        new BLL_LG_001_01_STFICHE().SarfFisiEkle(cikacakListesi, 0, ERPID);
                        cikacakListesi = new List<LG_001_01_STLINE>();
                    }
                    if (eklenecektListesi.Count > 0)
                    {
                        new BLL_LG_001_01_STFICHE().UretimdenGirisFisiEkle(eklenecektListesi, 0, ERPID);
                        eklenecektListesi = new List<LG_001_01_STLINE>();
                    }
                }
            }
            if (cikacakListesi.Count > 0)
            {
                new BLL_LG_001_01_STFICHE().SarfFisiEkle(cikacakListesi, 0, ERPID);
            }
            if (eklenecektListesi.Count > 0)
            {
                new BLL_LG_001_01_STFICHE().UretimdenGirisFisiEkle(eklenecektListesi, 0, ERPID);
            }
        }
    }
}
