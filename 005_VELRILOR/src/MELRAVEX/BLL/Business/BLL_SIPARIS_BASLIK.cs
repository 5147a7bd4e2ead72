/*
 * Opens, closes and hands off restaurant orders stored as TBL_SIPARIS_BASLIK headers.
 * SiparisOlustur stamps a new header with the current business day and a per-day sequence number,
 * and marks the table occupied for table orders. The closing methods turn each order's unpaid
 * detail lines into TBL_ODEME_DETAY rows, batch-insert them, write totals and status on the
 * header, and may post a debit to a current account. HesabiKapatMasaBazli splits one discount
 * across all matching orders of a table and closes each one through HesabiKapatSiparisBazli.
 * HesabiKapat and HesabiKapatPerakende wrap these and report through IslemSonucu whether orders in
 * the given status remain. Each closing or courier method opens a TransactionScope, and the nested
 * scopes opened from HesabiKapatMasaBazli join its outer scope.
 */
using EntityFramework.Utilities;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using VELRILOR.Business.YemekSepeti;
using VELRILOR.YS_Entegrasyon;

namespace VELRILOR.Business
{
    /// <summary>
    /// Add, Update and GetAll used below are inherited from BllBaseAbstract over
    /// TBL_SIPARIS_BASLIK.
    /// </summary>
    public class BLL_SIPARIS_BASLIK : BllBaseAbstract<DRANOREL.TBL_SIPARIS_BASLIK>
    {
        /// <summary>
        /// Creates the header only while the first business-day record has GUN_SONU false.
        /// Otherwise nothing is saved, and the final lookup searches the view for the ID of an
        /// unsaved header. The caller's cariID is stored as both CARI_ID and
        /// SIPARIS_SAHIBI_CARI_ID.
        /// </summary>
        public VW_SIPARIS_BASLIK_AKTIF SiparisOlustur(int kaynakRef, byte siparisTip, int kisiSayisi, int olusturanPersonel, int cariID, string siparisSahibi)
        {
            TBL_SIPARIS_BASLIK siparisBaslik = new TBL_SIPARIS_BASLIK();

            // The first row of the day-operations table is treated as the current business day;
            // its GUN_TARIHI tags the order and scopes the daily number.
            TBL_GUN_ISLEMLERI gunIslem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();

            if (gunIslem.GUN_SONU == false)
            {

                // Stays -1 as ADRES_ID when the account has no address row.
                int adresId = -1;

                siparisBaslik.ACILIS_SAATI = System.DateTime.Now;
                siparisBaslik.T_ISLEM_TARIHI = System.DateTime.Now;
                siparisBaslik.BASLATAN_PERSONEL_ID = olusturanPersonel;
                siparisBaslik.KAYNAK_REF = kaynakRef;
                siparisBaslik.KISI_SAYISI = kisiSayisi;
                siparisBaslik.SIPARIS_DURUM_ID = 1;
                siparisBaslik.SIPARIS_TIP = siparisTip;
                siparisBaslik.GUN_TARIHI = gunIslem.GUN_TARIHI;
                siparisBaslik.SENK_YAPILDI = false;
                siparisBaslik.CARI_ID = cariID;
                siparisBaslik.SIPARIS_SAHIBI_CARI_ID = cariID;
                siparisBaslik.SIPARIS_SAHIBI = siparisSahibi;

                MELRAVEXEntities context = new MELRAVEXEntities(BaseRepository.conStr);
                // The daily number is one more than that of the highest-ID order on the same
                // business day. Example: if the last order that day has GUNLUK_SIPARIS_NO 17, the
                // new one gets 18; if there is no order that day yet, it gets 1.
                var aktifSiparis = context.TBL_SIPARIS_BASLIK.Where(a => a.GUN_TARIHI == gunIslem.GUN_TARIHI).OrderByDescending(a => a.ID).FirstOrDefault();
                if (aktifSiparis == null)
                {
                    siparisBaslik.GUNLUK_SIPARIS_NO = 1;
                }
                else
                {
                    // A null number counts as 0, so the next number becomes 1. This only changes
                    // the in-memory entity of this context, and no SaveChanges is called on it
                    // here.
                    if (aktifSiparis.GUNLUK_SIPARIS_NO == null)
                        aktifSiparis.GUNLUK_SIPARIS_NO = 0;
                    siparisBaslik.GUNLUK_SIPARIS_NO = aktifSiparis.GUNLUK_SIPARIS_NO + 1;
                }
               

                // Takes the account's first address, if any, as the delivery address.
                TBL_ADRES adres = new BLL_ADRES().GetAll(a=>a.CARIKART_ID == cariID).FirstOrDefault();
                if(adres != null)
                {
                    adresId = adres.ID;
                }

                siparisBaslik.ADRES_ID = adresId;
                // The table is touched only after the header insert reports success, and only for
                // table orders, where kaynakRef is the table ID. The table becomes Dolu,
                // DETAY_MEVCUT is reset to 0, and the guest count and opening time are copied onto
                // it.
                if (Add(siparisBaslik))
                {
                    if (siparisTip == (byte) enmSiparisTipi.Masa)
                    {
                        TBL_MASA aktifMasa = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();
                        aktifMasa.DURUM_ID = (byte) enmMasaDurum.Dolu;
                        aktifMasa.DETAY_MEVCUT = (byte) 0;
                        aktifMasa.AKTIF_KISI_SAYISI = kisiSayisi;
                        aktifMasa.ACILIS_ZAMANI = DateTime.Now;
                        new BLL_MASA().Update(aktifMasa);
                    }
                }
            }

            // Reads the new order back through the active-orders view using siparisBaslik.ID as it
            // stands after Add, so the caller gets view columns rather than the raw entity.
            var aktifSip = new BLL_VIEW_AKTIF_SIPARISLER().GetAll(a => a.ID == siparisBaslik.ID).FirstOrDefault();
            return aktifSip;
        }


        /// <summary>
        /// Closes one order inside a transaction. Unpaid detail lines become payment rows priced
        /// with each line's own UYGULANACAK_INDIRIM_TUTARI. The caller's toplamIskonto is only
        /// subtracted from the header totals. CARI_ID is always overwritten with cariID.
        /// </summary>
        public void HesabiKapatSiparisBazli(int islemiYapanKullaniciID, int odemeTipi, int siparisID,decimal toplamIskonto,int cariID,int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                // This context is used only for the batch insert of payment rows below.
                MELRAVEXEntities context = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);


                decimal toplam = 0;
                decimal toplamAra = 0;
                // toplamKdv is never increased, so TOPLAM_GENEL ends up equal to TOPLAM_ARA.
                decimal toplamKdv = 0;
                decimal toplamGenel = 0;
                List<TBL_ODEME_DETAY> odemeDetayListesi = new List<TBL_ODEME_DETAY>();


                TBL_SIPARIS_BASLIK aktifSiparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                // For credit (Veresiye) package payments, the payment type becomes the ID of the
                // first kasa of type MazeretKasasi. If no such kasa exists, the caller's odemeTipi
                // is kept.
                if(aktifSiparis.PAKET_ODEME_TIPI == (byte) enmPaketOdemeTipleri.Veresiye)
                {
                    TBL_KASA kasa = new BLL_KASA().GetAll(a => a.TUR_ID == (int) VELRILOR.enmKasaTur.MazeretKasasi).FirstOrDefault();
                    if (kasa != null)
                        odemeTipi = kasa.ID;
                }
                



                List<VW_SIPARIS_DETAY> siparisDetayListesi = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);

                decimal nedenBelliOlmayanIslemTutari = siparisDetayListesi.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                decimal cariyeYansiyacakToplamIskontoTutari = (decimal)0;
                foreach (VW_SIPARIS_DETAY siparisDetay in siparisDetayListesi)
                {
                    TBL_ODEME_DETAY odemeDetay = new TBL_ODEME_DETAY();
                    odemeDetay.BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT;
                    odemeDetay.INDIRIM_ORANI = new double?((double)0);
                    odemeDetay.ODEME_TIP_ID = new int?(odemeTipi);
                    // Remaining quantity is the ordered quantity minus the quantity already paid.
                    // Only lines with a positive remainder are inserted below.
                    odemeDetay.ODENEN_MIKTAR = siparisDetay.MIKTAR - siparisDetay.ODENEN_MIKTAR;
                    odemeDetay.SIPARISDETAY_ID = new long?(siparisDetay.ID);
                    if (siparisDetay.UYGULANACAK_INDIRIM_TUTARI.HasValue)
                    {
                        // The line discount is spread per ordered unit and then charged on the
                        // remaining units. Example: BIRIM_FIYAT 10, MIKTAR 4, ODENEN_MIKTAR 1 and
                        // discount 8 give a unit discount of 2 and a discounted price of 8, so 3
                        // remaining units give TUTAR 24.
                        decimal birimIndirim = decimal.Parse(siparisDetay.UYGULANACAK_INDIRIM_TUTARI.ToString()) / decimal.Parse(siparisDetay.MIKTAR.ToString());
                        decimal? indirimliBirimFiyat = odemeDetay.BIRIM_FIYAT - birimIndirim;
                        // The remaining quantity is rounded to 6 decimals before it is multiplied
                        // by the price.
                        decimal odenenMiktar = Math.Round(decimal.Parse(odemeDetay.ODENEN_MIKTAR.ToString()), 6);
                        odemeDetay.TUTAR = indirimliBirimFiyat * odenenMiktar;
                    }
                    else
                    {
                        decimal odenenMiktar = Math.Round(decimal.Parse(odemeDetay.ODENEN_MIKTAR.ToString()), 6);
                        odemeDetay.TUTAR = odemeDetay.BIRIM_FIYAT * odenenMiktar;
                    }
                    // INDIRIM_TUTARI records the whole line discount, even when only part of the
                    // line is being paid.
                    if (siparisDetay.UYGULANACAK_INDIRIM_TUTARI.HasValue)
                        odemeDetay.INDIRIM_TUTARI = siparisDetay.UYGULANACAK_INDIRIM_TUTARI;
                    else
                        odemeDetay.INDIRIM_TUTARI = new decimal?(new decimal());
                    // NET_TUTAR equals TUTAR here, because the discount is already inside the unit
                    // price.
                    odemeDetay.NET_TUTAR = odemeDetay.TUTAR;
                    if (odemeDetay.ODENEN_MIKTAR > 0)
                        odemeDetayListesi.Add(odemeDetay);
                    // The gross total uses the full ordered quantity, including units already paid
                    // and lines skipped above. Example: 10 × 4 adds 40 whatever ODENEN_MIKTAR is.
                    toplam = toplam + siparisDetay.BIRIM_FIYAT.Value * decimal.Parse(siparisDetay.MIKTAR.Value.ToString());



                    // This is checked after the Veresiye redirect, so a credit order qualifies
                    // through the second test even though odemeTipi is no longer -99. Net line
                    // amounts accumulate for the account debit, and the order's owner and billed
                    // account are moved to cariID.
                    if (odemeTipi == -99 || aktifSiparis.PAKET_ODEME_TIPI == (byte) enmPaketOdemeTipleri.Veresiye)
                    {
                        if (odemeDetay.NET_TUTAR.HasValue)
                        {
                            cariyeYansiyacakToplamIskontoTutari = cariyeYansiyacakToplamIskontoTutari + odemeDetay.NET_TUTAR.Value;
                        }
                        aktifSiparis.SIPARIS_SAHIBI_CARI_ID = cariID;
                        aktifSiparis.CARI_ID = cariID;
                    }
                }

                // Payment rows are inserted before the header update, inside the same scope, so a
                // later exception rolls them back with the rest.
                EntityFramework.Utilities.EFBatchOperation.For(context, context.TBL_ODEME_DETAY).InsertAll(odemeDetayListesi);

                
                // Example: toplam 100 and toplamIskonto 15 give TOPLAM_ARA 85 and TOPLAM_GENEL 85.
                toplamAra = toplam - toplamIskonto;
                toplamGenel = toplamAra + toplamKdv;
                aktifSiparis.KAPANIS_SAATI = System.DateTime.Now;
                // Courier orders also get their delivery end time at closing.
                if (aktifSiparis.SIPARIS_TIP != null && aktifSiparis.SIPARIS_TIP == (byte) enmSiparisTipi.Kurye)
                    aktifSiparis.TASIMA_BITIS_SAATI = System.DateTime.Now;
                aktifSiparis.SONLANDIRAN_PERSONEL_ID = islemiYapanKullaniciID;
                aktifSiparis.TOPLAM = toplam;
                aktifSiparis.TOPLAM_ARA = toplamAra;
                aktifSiparis.TOPLAM_IKRAM = new decimal?(new decimal());
                aktifSiparis.TOPLAM_KDV = toplamKdv;
                aktifSiparis.TOPLAM_ISKONTO = toplamIskonto;
                aktifSiparis.TOPLAM_GENEL = toplamGenel;
                aktifSiparis.CARI_ID = cariID;
                // Open-tab orders keep the AcikAdisyon status instead of Kapali.
                if (aktifSiparis.SIPARIS_TIP != null && aktifSiparis.SIPARIS_TIP == (byte)VELRILOR.enmSiparisTipi.AcikAdisyon)
                    aktifSiparis.SIPARIS_DURUM_ID = (byte)VELRILOR.enmSiparisBaslikDurum.AcikAdisyon;
                else
                    aktifSiparis.SIPARIS_DURUM_ID = (byte)VELRILOR.enmSiparisBaslikDurum.Kapali;
                new BLL_SIPARIS_BASLIK().Update(aktifSiparis);
                // A debit is posted only for a positive sum. Despite its name,
                // cariyeYansiyacakToplamIskontoTutari holds the summed net line amounts, and the
                // description text carries the order ID.
                if (cariyeYansiyacakToplamIskontoTutari > decimal.Zero)
                {
                    new BLL_CARIHAREKET().CariHareketEkle(cariID, (short)VELRILOR.enmCariHareketTipi.Borc, cariyeYansiyacakToplamIskontoTutari, aktifSiparis.ID.ToString() + " numaralı sipariş sonucu oluşan kayıt", 0, islemiYapanKullaniciID, -99, aktifSiparis.ID,Kaynak_Cari);
                }
                // For open-tab orders, every detail row has YAZDIRMA_BILGISI reset to 0, and each
                // row is updated one by one.
                if (aktifSiparis.SIPARIS_TIP != null && aktifSiparis.SIPARIS_TIP == (byte) enmSiparisTipi.AcikAdisyon)
                {
                    List<TBL_SIPARIS_DETAY> siparisDetayListesiYazdir = new BLL_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == aktifSiparis.ID).ToList<TBL_SIPARIS_DETAY>();
                    if (siparisDetayListesiYazdir.Count > 0)
                    {
                        foreach (TBL_SIPARIS_DETAY siparisDetay in siparisDetayListesiYazdir)
                        {
                            siparisDetay.YAZDIRMA_BILGISI = (byte) 0;
                            new BLL_SIPARIS_DETAY().Update(siparisDetay);
                        }
                    }
                }
                // This call runs inside the scope, so if it throws, Complete is not reached and
                // the database work above rolls back.
                if (aktifSiparis.SIPARIS_TIP != null && aktifSiparis.SIPARIS_TIP.Value == (byte)enmSiparisTipi.Kurye && (aktifSiparis.YS_ORDER_ID != null && aktifSiparis.YS_ORDER_ID.Value > decimal.Zero))
                {
                    //Yemeksepeti siparişin durumu 'Tamamlandı' yapılır.
                    var ysModel = new YemekSepetiEntegrasyon();
                    ysModel._UpdateOrder(aktifSiparis.YS_ORDER_ID.Value, OrderStates.Delivered, "Tamamlandı");
                }

                // Complete is reached only when every step succeeded. Leaving the using block any
                // other way rolls back the work enlisted in the scope.
                scope.Complete();
            }
        }


        /// <summary>
        /// A retail variant of HesabiKapatSiparisBazli. It has no Veresiye redirect and spreads the
        /// caller's toplamIskonto over the lines. It debits the account only when odemeTipi is -99
        /// and leaves SIPARIS_SAHIBI_CARI_ID unchanged. It always sets status Kapali, with no print
        /// reset and no delivery-service update.
        /// </summary>
        public void HesabiKapatSiparisBazliPerakende(int islemiYapanKullaniciID, int odemeTipi, int siparisID, decimal toplamIskonto, int cariID, int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                MELRAVEXEntities context = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                decimal toplam = 0;
                decimal toplamAra = 0;
                decimal toplamKdv = 0;
                decimal toplamGenel = 0;
                List<TBL_ODEME_DETAY> odemeDetayListesi = new List<TBL_ODEME_DETAY>();


                TBL_SIPARIS_BASLIK aktifSiparis = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();

                List<VW_SIPARIS_DETAY> siparisDetayListesi = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisID(siparisID);
                // The sum of remaining quantity × unit price over all lines is the denominator for
                // spreading the discount.
                decimal nedenBelliOlmayanIslemTutari = siparisDetayListesi.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                decimal cariyeYansiyacakToplamIskontoTutari = (decimal)0;
                foreach (VW_SIPARIS_DETAY siparisDetay in siparisDetayListesi)
                {
                    TBL_ODEME_DETAY odemeDetay = new TBL_ODEME_DETAY();
                    odemeDetay.BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT;
                    odemeDetay.INDIRIM_ORANI = new double?((double)0);
                    odemeDetay.ODEME_TIP_ID = new int?(odemeTipi);
                    odemeDetay.ODENEN_MIKTAR = siparisDetay.MIKTAR - siparisDetay.ODENEN_MIKTAR;
                    odemeDetay.SIPARISDETAY_ID = new long?(siparisDetay.ID);
                    decimal odenenMiktar = Math.Round(decimal.Parse(odemeDetay.ODENEN_MIKTAR.ToString()), 6);
                    odemeDetay.TUTAR = odemeDetay.BIRIM_FIYAT * odenenMiktar;
                    // The discount share is proportional to the line amount. Example:
                    // toplamIskonto 10, remaining total 200 and line TUTAR 50 give INDIRIM_TUTARI
                    // 2.5 and NET_TUTAR 47.5. A zero denominator gives no discount.
                    if (nedenBelliOlmayanIslemTutari > decimal.Zero)
                        odemeDetay.INDIRIM_TUTARI = odemeDetay.TUTAR * toplamIskonto / nedenBelliOlmayanIslemTutari;
                    else
                        odemeDetay.INDIRIM_TUTARI = new decimal?(new decimal());
                    odemeDetay.NET_TUTAR = odemeDetay.TUTAR - odemeDetay.INDIRIM_TUTARI;
                    if (odemeDetay.ODENEN_MIKTAR > 0)
                        odemeDetayListesi.Add(odemeDetay);
                    // As in the non-retail close, the gross total counts the full ordered
                    // quantity.
                    toplam += siparisDetay.BIRIM_FIYAT.Value * decimal.Parse(siparisDetay.MIKTAR.Value.ToString());
                    // Only the -99 payment type routes the net amount to the account debit.
                    if (odemeTipi == -99)
                    {
                        if (odemeDetay.NET_TUTAR.HasValue)
                        {
                            cariyeYansiyacakToplamIskontoTutari = cariyeYansiyacakToplamIskontoTutari + odemeDetay.NET_TUTAR.Value;
                        }
                    }
                }

                EntityFramework.Utilities.EFBatchOperation.For(context, context.TBL_ODEME_DETAY).InsertAll(odemeDetayListesi);
                toplamAra = toplam - toplamIskonto;
                toplamGenel = toplamAra + toplamKdv;
                aktifSiparis.KAPANIS_SAATI = System.DateTime.Now;
                aktifSiparis.SONLANDIRAN_PERSONEL_ID = islemiYapanKullaniciID;
                aktifSiparis.TOPLAM = toplam;
                aktifSiparis.TOPLAM_ARA = toplamAra;
                aktifSiparis.TOPLAM_IKRAM = new decimal?(new decimal());
                aktifSiparis.TOPLAM_KDV = toplamKdv;
                aktifSiparis.TOPLAM_ISKONTO = toplamIskonto;
                aktifSiparis.TOPLAM_GENEL = toplamGenel;
                aktifSiparis.CARI_ID = cariID;
                aktifSiparis.SIPARIS_DURUM_ID = (byte)VELRILOR.enmSiparisBaslikDurum.Kapali;
                new BLL_SIPARIS_BASLIK().Update(aktifSiparis);
                if (cariyeYansiyacakToplamIskontoTutari > decimal.Zero)
                {
                    new BLL_CARIHAREKET().CariHareketEkle(cariID, (short)VELRILOR.enmCariHareketTipi.Borc, cariyeYansiyacakToplamIskontoTutari, aktifSiparis.ID.ToString() + " numaralı sipariş sonucu oluşan kayıt", 0, islemiYapanKullaniciID, -99, aktifSiparis.ID, Kaynak_Cari);
                }
                scope.Complete();
            }
        }
        /// <summary>
        /// Hands an order to a courier. It records the handing user, the courier's account (cariID)
        /// and the start time on the header, in its own transaction.
        /// </summary>
        public void KuryeyeAktarSiparisBazli(int islemiYapanKullaniciID, int odemeTipi, int siparisID, decimal toplamIskonto, int cariID, int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                MELRAVEXEntities context = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                TBL_SIPARIS_BASLIK siparisBaslik = new BLL_SIPARIS_BASLIK().GetAll(a => a.ID == siparisID).FirstOrDefault();
                siparisBaslik.TASIMAYA_VEREN_KULLANICI_ID = islemiYapanKullaniciID;
                siparisBaslik.TASIMAYI_ALAN_KURYE_CARI_ID = cariID;
                siparisBaslik.TASIMA_BASLAMA_SAATI = DateTime.Now;
                new BLL_SIPARIS_BASLIK().Update(siparisBaslik);
                scope.Complete();
            }
        }

        /// <summary>
        /// Closes every active order of the table whose status equals siparisBaslikDurumID and
        /// returns their IDs. Each nested close joins this outer scope, so all orders commit or
        /// roll back together.
        /// </summary>
        public List<int> HesabiKapatMasaBazli(int islemiYapanKullaniciID, int odemeTipi, int masaID,decimal toplamIskonto,byte siparisBaslikDurumID, int cariID, int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                MELRAVEXEntities context = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisListesi = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);
                List<VW_SIPARIS_BASLIK_AKTIF> hesabiKapatilacakSiparisListesi =  aktifSiparisListesi.Where(a => (int?)a.SIPARIS_DURUM_ID == siparisBaslikDurumID).ToList();
                List<int> siparisListe = hesabiKapatilacakSiparisListesi.Select(a => a.ID).ToList();

                List<VW_SIPARIS_DETAY> aktifSiparisListesiDetay = new BLL_VIEW_SIPARIS_DETAY().AktifSiparisDetayViewBySiparisIDList(siparisListe);
                // The remaining amount across all selected orders is the base for splitting the
                // discount.
                decimal nedenBelliOlmayanIslemTutari = aktifSiparisListesiDetay.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);

                foreach (VW_SIPARIS_BASLIK_AKTIF sipBaslik in hesabiKapatilacakSiparisListesi)
                {
                    decimal siparisTutari = aktifSiparisListesiDetay.Where(a => a.SIPARIS_ID == sipBaslik.ID).Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                    // Each order gets a share of the discount in proportion to its remaining
                    // amount. Example: toplamIskonto 30 with orders of 100 and 200 remaining
                    // passes 10 and 20.
                    HesabiKapatSiparisBazli(islemiYapanKullaniciID, odemeTipi, sipBaslik.ID, nedenBelliOlmayanIslemTutari > 0 ? toplamIskonto * siparisTutari / nedenBelliOlmayanIslemTutari : 0, cariID, Kaynak_Cari);
                }

                // When Beklemede orders are closed, the table is freed only if the list read
                // before closing holds no Pending orders. For any other status, the table is
                // always freed.
                if(siparisBaslikDurumID == (byte) enmSiparisBaslikDurum.Beklemede)
                {
                    List<VW_SIPARIS_BASLIK_AKTIF> penSiparisler = aktifSiparisListesi.Where(a => (int?)a.SIPARIS_DURUM_ID == (int)enmSiparisBaslikDurum.Pending).ToList();
                    if (penSiparisler.Count <= 0)
                    {
                        new BLL_MASA().MasayiBosalt(masaID, false);
                    }
                }
                else
                {
                    new BLL_MASA().MasayiBosalt(masaID, false);
                }
               
                scope.Complete();

                // Returning inside the using block disposes the completed scope, which commits it.
                return siparisListe;
            }
        }


        /// <summary>
        /// A siparisID of -1 closes the whole table, and any other value closes that single order.
        /// Sonuc 1 means no active order with siparisDurumID remains, and Sonuc 2 means some
        /// remain. SonucObject always carries the list of closed IDs.
        /// </summary>
        public IslemSonucu HesabiKapat(int siparisID,int masaID, int islemiYapanKullaniciID, int odemeTipi, decimal toplamIskonto, byte siparisDurumID, int cariID, int Kaynak_Cari)
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            List<int> siparisListe = new List<int>();

            if (siparisID != -1)
            {
                siparisListe.Add(siparisID);

                // The single-order close commits in its own scope before the table is checked, and
                // this method opens no outer transaction.
                HesabiKapatSiparisBazli(islemiYapanKullaniciID, odemeTipi, siparisID, toplamIskonto, cariID, Kaynak_Cari);

                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisListesi = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);
                // No active order is left on the table, so the table is freed.
                if (aktifSiparisListesi.Count <= 0)
                {
                    new BLL_MASA().MasayiBosalt(masaID, false);
                    islemSonucu.SonucObject = (object)siparisListe;
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    List<VW_SIPARIS_BASLIK_AKTIF> list = aktifSiparisListesi.Where(a => (int?)a.SIPARIS_DURUM_ID == (int)siparisDurumID).ToList();

                    if (list.Count <= 0)
                    {
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = (object)siparisListe;

                        // If only other statuses remain, the table is freed just when the closed
                        // status was Pending.
                        if (siparisDurumID == (byte)enmSiparisBaslikDurum.Pending)
                        {
                            new BLL_MASA().MasayiBosalt(masaID, false);
                        }
                    }
                    else
                    {
                        islemSonucu.Sonuc = 2;
                        islemSonucu.SonucObject = (object)siparisListe;
                    }
                }
            }
            else
            {
                // The table path always reports Sonuc 1.
                siparisListe = HesabiKapatMasaBazli(islemiYapanKullaniciID, odemeTipi, masaID, toplamIskonto, siparisDurumID, cariID, Kaynak_Cari);
                islemSonucu.SonucObject = (object)siparisListe;
                islemSonucu.Sonuc = 1;
            }
            // Assigning the list here means every branch returns it.
            islemSonucu.SonucObject = (object)siparisListe;
            return islemSonucu;
        }

        /// <summary>
        /// Works like HesabiKapat but closes through the retail method. A siparisID of -1 does
        /// nothing here: it returns an empty list and leaves Sonuc unset.
        /// </summary>
        public IslemSonucu HesabiKapatPerakende(int siparisID, int masaID, int islemiYapanKullaniciID, int odemeTipi, decimal toplamIskonto, byte siparisDurumID, int cariID, int Kaynak_Cari)
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            List<int> siparisListe = new List<int>();
       

            if (siparisID != -1)
            {
                siparisListe.Add(siparisID);

                HesabiKapatSiparisBazliPerakende(islemiYapanKullaniciID, odemeTipi, siparisID, toplamIskonto, cariID, Kaynak_Cari);

                List<VW_SIPARIS_BASLIK_AKTIF> aktifSiparisListesi = new BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);
                if (aktifSiparisListesi.Count <= 0)
                {
                    new BLL_MASA().MasayiBosalt(masaID, false);
                    islemSonucu.SonucObject = (object)siparisListe;
                    islemSonucu.Sonuc = 1;
                }
                else
                {
                    List<VW_SIPARIS_BASLIK_AKTIF> list = aktifSiparisListesi.Where(a => (int?)a.SIPARIS_DURUM_ID == (int)siparisDurumID).ToList();

                    if (list.Count <= 0)
                    {
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucObject = (object)siparisListe;

                        if (siparisDurumID == (byte)enmSiparisBaslikDurum.Pending)
                        {
                            new BLL_MASA().MasayiBosalt(masaID, false);
                        }
                    }
                    else
                    {
                        islemSonucu.Sonuc = 2;
                        islemSonucu.SonucObject = (object)siparisListe;
                    }
                }
            }

            islemSonucu.SonucObject = (object)siparisListe;
            return islemSonucu;
        }

        /// <summary>
        /// Hands the order to the courier in cariID unless siparisID is -1. It returns the
        /// handed-over ID in SonucObject and never sets Sonuc.
        /// </summary>
        public IslemSonucu KuryeyeSiparisAktar(int siparisID, int masaID, int islemiYapanKullaniciID, int odemeTipi, decimal toplamIskonto, byte siparisDurumID, int cariID, int Kaynak_Cari)
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            List<int> siparisListe = new List<int>();

            if (siparisID != -1)
            {
                siparisListe.Add(siparisID);
                KuryeyeAktarSiparisBazli(islemiYapanKullaniciID, odemeTipi, siparisID, toplamIskonto, cariID, Kaynak_Cari);
            }

            islemSonucu.SonucObject = (object)siparisListe;
            return islemSonucu;
        }
    }
}
