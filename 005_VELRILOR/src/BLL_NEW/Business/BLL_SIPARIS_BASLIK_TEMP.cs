/*
 * Manages TBL_SIPARIS_BASLIK_TEMP headers: creating one against a source reference, deleting it
 * with its detail and option rows, reading or resetting its status, and closing the bill.
 * HesabiKapat is the entry point for closing and hands off either to a single-order close or to a
 * close of every matching order under one MASA ID. Both close paths run inside a TransactionScope.
 * They turn each detail line's unpaid quantity into a TBL_ODEME_DETAY row, insert those rows in
 * one batch, write totals and status 3 onto the header, and post a BLL_CARIHAREKET movement when
 * the payment type is -99.
 */
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using VELRILOR.View;
using System.Transactions;
using EntityFramework.Utilities;

namespace VELRILOR.Business
{
    /// <summary>
    /// Builds on BllBaseAbstract for GetAll/Add/Update/Delete. Most methods here create a fresh BLL
    /// instance per call instead of using this one.
    /// </summary>
    public class BLL_SIPARIS_BASLIK_TEMP : BllBaseAbstract<TBL_SIPARIS_BASLIK_TEMP>
    {
        /// <summary>
        /// Deletes the header first; its detail rows are loaded and deleted only if that succeeds.
        /// A detail's option rows are removed only when that detail's own Delete returned true. The
        /// method returns true whatever the individual Delete calls report.
        /// </summary>
        public bool OlusturulanSiparisiSil(int siparisID)
        {
            var baslik = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == siparisID).FirstOrDefault();
            var sonuc = new BLL_SIPARIS_BASLIK_TEMP().Delete(baslik);
            if (sonuc)
            {
                // Details are matched by SIPARIS_ID and deleted one at a time after the header is
                // already gone.
                List<TBL_SIPARIS_DETAY_TEMP> detayListesi = new BLL_SIPARIS_DETAY_TEMP().GetAll(a => a.SIPARIS_ID == siparisID).ToList();
                foreach (var detay in detayListesi)
                {
                    var detaySonuc = new BLL_SIPARIS_DETAY_TEMP().Delete(detay);
                    if(detaySonuc)
                    {
                        var seceneklerListesi = new BLL_SIPARIS_DETAY_SECENEK_TEMP().GetAll(a => a.SIPARIS_DETAY_ID == detay.ID).ToList();
                        foreach (var secenek in seceneklerListesi)
                        {
                            new BLL_SIPARIS_DETAY_SECENEK_TEMP().Delete(secenek);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Puts the status back to 1, the value SiparisOlustur gives a new header, and saves it;
        /// the Update result is discarded.
        /// </summary>
        public void DurumGuncelle(int siparisID)
        {
            var baslik = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == siparisID).FirstOrDefault();
            baslik.SIPARIS_DURUM_ID = 1;

            var sonuc = new BLL_SIPARIS_BASLIK_TEMP().Update(baslik);
        }

        /// <summary>
        /// True only for status 1. An ID with no header gives null from FirstOrDefault, and reading
        /// its status then throws.
        /// </summary>
        public bool SiparisDurumKontrol(int siparisID)
        {
            var baslik = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == siparisID).FirstOrDefault();
            if(baslik.SIPARIS_DURUM_ID == 1)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// Adds a header only while the first GUN_ISLEMLERI row has GUN_SONU false. The header
        /// takes that row's GUN_TARIHI as its day date. The result is read back from the
        /// active-order view by the header's ID.
        /// </summary>
        public VW_SIPARIS_BASLIK_AKTIF_TEMP SiparisOlustur(int kaynakRef, byte siparisTip, int kisiSayisi, int olusturanPersonel,int cariID)
        {
            TBL_SIPARIS_BASLIK_TEMP siparisBaslik = new TBL_SIPARIS_BASLIK_TEMP();
            
            // No filter is applied, so whichever row GetAll yields first decides the day state.
            var gunIslem = new BLL_GUN_ISLEMLERI().GetAll().FirstOrDefault();
            if (gunIslem.GUN_SONU == false)
            {
                siparisBaslik.ACILIS_SAATI = DateTime.Now;
                siparisBaslik.T_ISLEM_TARIHI = DateTime.Now;
                siparisBaslik.BASLATAN_PERSONEL_ID = olusturanPersonel;
                siparisBaslik.KAYNAK_REF = kaynakRef;
                siparisBaslik.KISI_SAYISI = kisiSayisi;
                siparisBaslik.SIPARIS_DURUM_ID = 1;
                siparisBaslik.SIPARIS_TIP = siparisTip;
                siparisBaslik.GUN_TARIHI = gunIslem.GUN_TARIHI;
                siparisBaslik.SENK_YAPILDI = false;
                siparisBaslik.CARI_ID = cariID;
               

                var businessSonuc = Add(siparisBaslik);
                if (businessSonuc)
                {
                    // For siparisTip 1, kaynakRef is treated as a BLL_MASA ID; that record gets
                    // DURUM_ID 3 and DETAY_MEVCUT 0 once the header has been added.
                    if (siparisTip == 1)
                    {
                        var masa = new BLL_MASA().GetAll(a => a.ID == kaynakRef).FirstOrDefault();
                        masa.DURUM_ID = 3;
                        masa.DETAY_MEVCUT = 0;
                        new BLL_MASA().Update(masa);
                    }
                }
            }

            var aktifSiparisView = new View.BLL_VIEW_AKTIF_SIPARISLER_TEMP().GetAll(a => a.ID == siparisBaslik.ID).FirstOrDefault();
            return aktifSiparisView;
        }

        /// <summary>
        /// Closes one order inside a transaction: every shown write, from the batch insert through
        /// the header update and the account movement, is committed only when Complete is reached.
        /// </summary>
        public void HesabiKapatSiparisBazli(int islemiYapanKullaniciID, int odemeTipi, int siparisID, decimal toplamIskonto, int cariID, int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                // The context is created inside the scope and used only for the batch insert
                // below.
                MELRAVEXEntities entity = new MELRAVEXEntities(BaseRepository.conStr);
                decimal toplamTutar = 0M, toplamAra = 0M, toplamKdv = 0M, toplamGenel = 0M;

                var list = new List<TBL_ODEME_DETAY>();
                var siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == siparisID).FirstOrDefault();

                var siparisDetayView = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisID(siparisID);
                var ontoplamTutar = siparisDetayView.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                var debtOdenenTutar = 0M;
                foreach (var item in siparisDetayView)
                {
                    TBL_ODEME_DETAY odemeDetay = new TBL_ODEME_DETAY();
                    odemeDetay.BIRIM_FIYAT = item.BIRIM_FIYAT;
                    odemeDetay.INDIRIM_ORANI = 0;
                    odemeDetay.ODEME_TIP_ID = odemeTipi;
                    odemeDetay.ODENEN_MIKTAR = item.MIKTAR - item.ODENEN_MIKTAR;                    
                    odemeDetay.SIPARISDETAY_ID = item.ID;
                    // The unpaid quantity is rounded to 6 decimals before pricing.
                    odemeDetay.TUTAR = odemeDetay.BIRIM_FIYAT * Math.Round(decimal.Parse(odemeDetay.ODENEN_MIKTAR.ToString()), 6);
                    // A zero unpaid total, meaning everything is already paid, skips the division
                    // and gives no discount.
                    if (ontoplamTutar > 0)
                    {
                        odemeDetay.INDIRIM_TUTARI = odemeDetay.TUTAR * toplamIskonto / ontoplamTutar;
                    }
                    else
                    {
                        odemeDetay.INDIRIM_TUTARI = 0;
                    }
                    odemeDetay.NET_TUTAR = odemeDetay.TUTAR - odemeDetay.INDIRIM_TUTARI;

                    // Only lines with something left to pay are inserted. toplamTutar below still
                    // adds the full MIKTAR of every line, paid or not.
                    if(odemeDetay.ODENEN_MIKTAR > 0)
                        list.Add(odemeDetay);
                      
                    var kalemTutar = item.BIRIM_FIYAT.Value * decimal.Parse(item.MIKTAR.Value.ToString());
                    toplamTutar += kalemTutar;
                    
                    // For payment type -99, the net amounts of all lines are summed and later
                    // posted as a movement of type 3 on cariID.
                    if(odemeTipi == -99)
                    {
                        if (odemeDetay.NET_TUTAR != null)
                        {
                            debtOdenenTutar += odemeDetay.NET_TUTAR.Value;
                        }
                    }
                }

                EFBatchOperation.For(entity, entity.TBL_ODEME_DETAY).InsertAll(list);

                // toplamKdv stays 0, so TOPLAM_GENEL equals TOPLAM_ARA. Example: full total 80
                // with discount 5 gives 75 for both.
                toplamAra = toplamTutar - toplamIskonto;
                toplamGenel = toplamAra + toplamKdv;
                siparisBaslik.KAPANIS_SAATI = DateTime.Now;
                siparisBaslik.SIPARIS_DURUM_ID = 3;
                siparisBaslik.SONLANDIRAN_PERSONEL_ID = islemiYapanKullaniciID;
                siparisBaslik.TOPLAM = toplamTutar;
                siparisBaslik.TOPLAM_ARA = toplamAra;
                siparisBaslik.TOPLAM_IKRAM = 0M;
                siparisBaslik.TOPLAM_KDV = toplamKdv;
                siparisBaslik.TOPLAM_ISKONTO = toplamIskonto;
                siparisBaslik.TOPLAM_GENEL = toplamGenel;
                siparisBaslik.CARI_ID = cariID;


                new BLL_SIPARIS_BASLIK_TEMP().Update(siparisBaslik);
                // A movement is written only for a positive sum, so other payment types add no
                // account record.
                if (debtOdenenTutar > 0)
                {
                    new BLL_CARIHAREKET().CariHareketEkle(cariID, (short)3, debtOdenenTutar, siparisBaslik.ID.ToString() + " numaralı sipariş sonucu oluşan kayıt", 0, islemiYapanKullaniciID, -99, siparisBaslik.ID, Kaynak_Cari);
                }
                
                // Complete comes after every write; an exception before it leaves the scope
                // uncommitted.
                scope.Complete();
            }
        }

        /// <summary>
        /// Closes every order of the MASA whose status equals siparisBaslikDurumID. The discount is
        /// split first across orders by their unpaid share, then within each order across its
        /// lines, and each order gets its own batch insert, header update and possible movement.
        /// </summary>
        public void HesabiKapatMasaBazli(int islemiYapanKullaniciID, int odemeTipi, int masaID, decimal toplamIskonto, byte siparisBaslikDurumID, int cariID, int Kaynak_Cari)
        {
            using (var scope = new TransactionScope())
            {
                MELRAVEXEntities entity = new MELRAVEXEntities(BaseRepository.conStr);

                // This list is loaded once, before any header changes, and is reused for the
                // emptying check at the end.
                var masaSiparisList = new View.BLL_VIEW_AKTIF_SIPARISLER_TEMP().AktifSiparisBaslikListesiMasaBazli(masaID);
                var acikMasaSiparisList = masaSiparisList.Where(a => a.SIPARIS_DURUM_ID == siparisBaslikDurumID).ToList();
                var sipIDList = acikMasaSiparisList.Select(a => a.ID).ToList();
                var siparisDetayList = new View.BLL_VIEW_SIPARIS_DETAY_TEMP().AktifSiparisDetayViewBySiparisIDList(sipIDList);

                // The unpaid total across all selected orders is the base for each order's share
                // of the discount.
                var ontoplamTutar = siparisDetayList.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                foreach (var aktifSiparisView in acikMasaSiparisList)
                {

                    var list = new List<TBL_ODEME_DETAY>();

                    decimal toplamIskontoOrani = 0;

                    decimal toplamTutar = 0M, toplamAra = 0M, toplamKdv = 0M, toplamGenel = 0M;
                    decimal debtOdenenTutar = 0M;

                    var siparisDetayView = siparisDetayList.Where(a => a.SIPARIS_ID == aktifSiparisView.ID).ToList();
                    var detayTutar = siparisDetayView.Sum(a => decimal.Parse((a.MIKTAR - a.ODENEN_MIKTAR).ToString()) * a.BIRIM_FIYAT.Value);
                    // Holds this order's share as an amount. Example: discount 10, overall unpaid
                    // 100, this order 40 gives 4; a line with TUTAR 10 then gets 10×4/40 = 1.
                    if (ontoplamTutar > 0)
                    { toplamIskontoOrani = toplamIskonto * detayTutar / ontoplamTutar; }
                    foreach (var item in siparisDetayView)
                    {
                        TBL_ODEME_DETAY odemeDetay = new TBL_ODEME_DETAY();
                        odemeDetay.BIRIM_FIYAT = item.BIRIM_FIYAT;
                        odemeDetay.INDIRIM_ORANI = 0;
                        odemeDetay.ODEME_TIP_ID = odemeTipi;
                        odemeDetay.ODENEN_MIKTAR = item.MIKTAR - item.ODENEN_MIKTAR;
                        odemeDetay.SIPARISDETAY_ID = item.ID;
                        // Unlike the single-order path, the quantity is not rounded here.
                        odemeDetay.TUTAR = odemeDetay.BIRIM_FIYAT * decimal.Parse(odemeDetay.ODENEN_MIKTAR.ToString());
                        if (detayTutar > 0)
                        {
                            odemeDetay.INDIRIM_TUTARI = odemeDetay.TUTAR * toplamIskontoOrani / detayTutar;
                        }
                        else
                        {
                            odemeDetay.INDIRIM_TUTARI = 0;
                        }
                        odemeDetay.NET_TUTAR = odemeDetay.TUTAR - odemeDetay.INDIRIM_TUTARI;

                        if (odemeDetay.ODENEN_MIKTAR > 0)
                            list.Add(odemeDetay);

                        // As in the single-order path, TOPLAM counts full MIKTAR, including
                        // quantities paid earlier.
                        var kalemTutar = item.BIRIM_FIYAT.Value * decimal.Parse(item.MIKTAR.Value.ToString());
                        toplamTutar += kalemTutar;
                        if (odemeTipi == -99)
                        {
                            if (odemeDetay.NET_TUTAR != null)
                            {
                                debtOdenenTutar += odemeDetay.NET_TUTAR.Value;
                            }
                        }
                    }

                    EFBatchOperation.For(entity, entity.TBL_ODEME_DETAY).InsertAll(list);

                    toplamAra = toplamTutar - toplamIskontoOrani;
                    toplamGenel = toplamAra + toplamKdv;
                    var siparisBaslik = new BLL_SIPARIS_BASLIK_TEMP().GetAll(a => a.ID == aktifSiparisView.ID).FirstOrDefault();
                    siparisBaslik.KAPANIS_SAATI = DateTime.Now;
                    siparisBaslik.SIPARIS_DURUM_ID = 3;
                    siparisBaslik.SONLANDIRAN_PERSONEL_ID = islemiYapanKullaniciID;
                    siparisBaslik.TOPLAM = toplamTutar;
                    siparisBaslik.TOPLAM_ARA = toplamAra;
                    siparisBaslik.TOPLAM_IKRAM = 0M;
                    siparisBaslik.TOPLAM_KDV = toplamKdv;
                    // The header stores only its own share of the discount, not the full
                    // toplamIskonto.
                    siparisBaslik.TOPLAM_ISKONTO = toplamIskontoOrani;
                    siparisBaslik.TOPLAM_GENEL = toplamGenel;
                    siparisBaslik.CARI_ID = cariID;


                    new BLL_SIPARIS_BASLIK_TEMP().Update(siparisBaslik);
                    if (debtOdenenTutar > 0)
                    {
                        new BLL_CARIHAREKET().CariHareketEkle(cariID, (short)3, debtOdenenTutar, siparisBaslik.ID.ToString() + " numaralı sipariş sonucu oluşan hareket", 0, islemiYapanKullaniciID, -99, siparisBaslik.ID, Kaynak_Cari);
                    }
                }
                // When status-2 orders were closed, the MASA is emptied only if the list loaded at
                // the start held no AcikSiparis order. For any other status it is emptied
                // unconditionally.
                if (siparisBaslikDurumID == 2)
                {
                    var masaAcikSiparisList = masaSiparisList.Where(a => a.SIPARIS_DURUM_ID == (int)EnumSiparisDurumlari.AcikSiparis).ToList();
                    if (masaAcikSiparisList.Count <= 0)
                    {
                        new BLL_MASA().MasayiBosalt(masaID, false);
                    }
                }
                else
                {
                    new BLL_MASA().MasayiBosalt(masaID, false);
                }
                scope.Complete();
            }
        }

        /// <summary>
        /// A siparisID of -1 selects the MASA-wide close, which always reports Duzgun. Otherwise
        /// one order is closed first, and the result is chosen from the active orders still listed
        /// for masaID.
        /// </summary>
        public IslemSonucu HesabiKapat(int siparisID, int masaID, int islemiYapanKullaniciID, int odemeTipi, decimal toplamIskonto, byte siparisDurumID, int cariID, int Kaynak_Cari)
        {
            IslemSonucu sonuc = new IslemSonucu();
            if (siparisID != -1)
            {
                HesabiKapatSiparisBazli(islemiYapanKullaniciID, odemeTipi, siparisID, toplamIskonto, cariID, Kaynak_Cari);
                // This check runs after the single-order transaction has already completed. It
                // reads through BLL_VIEW_AKTIF_SIPARISLER rather than the _TEMP view.
                var tumSiparisler = new View.BLL_VIEW_AKTIF_SIPARISLER().AktifSiparisBaslikListesiMasaBazli(masaID);
                // No active orders left: the MASA is emptied and the close counts as Duzgun.
                if (tumSiparisler.Count <= 0)
                {
                    new BLL_MASA().MasayiBosalt(masaID, false);
                    sonuc.Sonuc = (int)EnumHesapKapatilmaDurumu.Duzgun;
                }
                else
                {
                    var acikSiparisler = tumSiparisler.Where(a => a.SIPARIS_DURUM_ID == siparisDurumID).ToList();
                    // If none of the remaining orders has the given status, the result is Duzgun,
                    // and the MASA is emptied only when that status was AcikSiparis. Otherwise the
                    // result is HataliKapatilma and the MASA is left as is.
                    if (acikSiparisler.Count <= 0)
                    {
                        sonuc.Sonuc = (int)EnumHesapKapatilmaDurumu.Duzgun;
                        if (siparisDurumID == (int)EnumSiparisDurumlari.AcikSiparis)
                        {
                            new BLL_MASA().MasayiBosalt(masaID, false);
                        }
                    }
                    else
                    {
                        sonuc.Sonuc = (int)EnumHesapKapatilmaDurumu.HataliKapatilma;
                    }
                }
            }
            else
            {
                HesabiKapatMasaBazli(islemiYapanKullaniciID, odemeTipi, masaID, toplamIskonto, siparisDurumID, cariID, Kaynak_Cari);
                sonuc.Sonuc = (int)EnumHesapKapatilmaDurumu.Duzgun;
            }

            return sonuc;
        }
    }
}
