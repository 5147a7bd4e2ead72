/*
 * Reads active order-detail rows from the VW_SIPARIS_DETAY_TEMP view and writes payments and
 * quantity changes back to the tables. The three query methods filter by table, by order or by a
 * list of orders. Each keeps only detail rows in the NormalSiparis or Ozet state. The write
 * methods take view rows, build new TBL_ODEME_DETAY or TBL_SIPARIS_DETAY objects, and send them in
 * one EFBatchOperation call on a new MELRAVEXEntities context. ParcaliOdeme pays quantities that
 * the caller chose per row, while ParcaliOdemeTutarBazli spreads a money amount over the rows in
 * list order.
 */
using MELVEREX;
using DRANOREL;
using DRANOREL.Entity;
using EntityFramework.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.View
{
    public  class BLL_VIEW_SIPARIS_DETAY_TEMP : BllBaseAbstract<VW_SIPARIS_DETAY_TEMP>
    {
        /// <summary>
        /// Returns rows whose KAYNAK_REF equals masaID, whose order is in the AcikAlacakVar or
        /// OdendiMobilHesapBekleniyor state, and whose detail is a normal or summary line.
        /// </summary>
        public List<VW_SIPARIS_DETAY_TEMP> AktifMasaBazliSiparisDetaylari(int masaID)
        {
            return this.GetAll(a => a.KAYNAK_REF == masaID && (a.SIPARIS_DURUM_ID == (int)MasaDurumlari.AcikAlacakVar || a.SIPARIS_DURUM_ID == (int)MasaDurumlari.OdendiMobilHesapBekleniyor) && (a.DURUM_ID == (int)SiparisDetayDurumlari.NormalSiparis || a.DURUM_ID == (int)SiparisDetayDurumlari.Ozet)).ToList();
        }

        public List<VW_SIPARIS_DETAY_TEMP> AktifSiparisDetayViewBySiparisID(int siparisID)
        {
            return this.GetAll(a => a.SIPARIS_ID == siparisID && (a.DURUM_ID == (int)SiparisDetayDurumlari.NormalSiparis || a.DURUM_ID == (int)SiparisDetayDurumlari.Ozet)).ToList();
        }

        public List<VW_SIPARIS_DETAY_TEMP> AktifSiparisDetayViewBySiparisIDList(List<int> siparisIDList)
        {
            return this.GetAll(a => siparisIDList.Contains(a.SIPARIS_ID.Value) && (a.DURUM_ID == (int)SiparisDetayDurumlari.NormalSiparis || a.DURUM_ID == (int)SiparisDetayDurumlari.Ozet)).ToList();
        }

        /// <summary>
        /// Adds one payment row for each accepted view row. The quantity paid is the caller-set
        /// ODENECEK_MIKTAR, with no discount, the given payment type, and a net amount equal to the
        /// gross amount.
        /// </summary>
        public void ParcaliOdeme(List<VW_SIPARIS_DETAY_TEMP> siparisDetaylariView, int odemeTipi)
        {
            var con = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

            var tblODemeDetayList = new List<TBL_ODEME_DETAY>();

            foreach (var sy in siparisDetaylariView)
            {
                // Accepts only a positive amount that is no larger than the unpaid remainder;
                // other rows are skipped without error. Example: MIKTAR 3 and ODENEN_MIKTAR 1
                // allow 1 or 2, but not 0 or 3.
                if (sy.ODENECEK_MIKTAR > 0 && sy.ODENECEK_MIKTAR <= (sy.MIKTAR - sy.ODENEN_MIKTAR))
                {
                    var tblODemeDetay = new TBL_ODEME_DETAY();
                    tblODemeDetay.BIRIM_FIYAT = sy.BIRIM_FIYAT;//Birim Fiyat
                    tblODemeDetay.INDIRIM_TUTARI = decimal.Zero;//İndirim Tutarı
                    tblODemeDetay.INDIRIM_ORANI = 0;//İndirim Oranı
                    tblODemeDetay.ODEME_TIP_ID = odemeTipi;//Ödeme Tip ID(nakit,pos)
                    tblODemeDetay.ODENEN_MIKTAR = sy.ODENECEK_MIKTAR;//Ödenen Miktar
                    tblODemeDetay.SIPARISDETAY_ID = sy.ID;//Siparis Detay ID
                    // Turns the quantity into a decimal through its string form. With BIRIM_FIYAT
                    // 12.5 and 2 paid, TUTAR is 25.
                    tblODemeDetay.TUTAR = tblODemeDetay.BIRIM_FIYAT * decimal.Parse(tblODemeDetay.ODENEN_MIKTAR.ToString());//Toplam Tutar
                    tblODemeDetay.NET_TUTAR = tblODemeDetay.TUTAR - (tblODemeDetay.INDIRIM_TUTARI);//Net Tutar
                    tblODemeDetayList.Add(tblODemeDetay);
                }
            }

            EFBatchOperation.For(con, con.TBL_ODEME_DETAY).InsertAll(tblODemeDetayList);
        }

        /// <summary>
        /// Writes each row's MIKTAR back to TBL_SIPARIS_DETAY by ID. The stub entities carry only
        /// ID and MIKTAR, and UpdateAll changes only the MIKTAR column, so other columns stay as
        /// they are.
        /// </summary>
        public void ListeyiGuncelle(List<VW_SIPARIS_DETAY_TEMP> siparisDetaylariView)
        {
            var con = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);
            var siparisDetaylariList = new List<TBL_SIPARIS_DETAY>();

            foreach (var sipDetaylariView in siparisDetaylariView)
            {
                // Rows with a null, zero or negative quantity are left out, so this method never
                // sets a stored quantity to zero.
                if (sipDetaylariView.MIKTAR != null && sipDetaylariView.MIKTAR > 0)
                {
                    var siparisDetayTemp = new TBL_SIPARIS_DETAY();
                    siparisDetayTemp.ID = sipDetaylariView.ID;
                    siparisDetayTemp.MIKTAR = sipDetaylariView.MIKTAR;
                    siparisDetaylariList.Add(siparisDetayTemp);
                }
            }

            EFBatchOperation.For(con, con.TBL_SIPARIS_DETAY).UpdateAll(siparisDetaylariList, x => x.ColumnsToUpdate(c => c.MIKTAR));
        }

        /// <summary>
        /// Spreads odenecekTutar over the rows in list order. Each row is paid in full while the
        /// remaining money covers its unpaid total, and the first row it cannot cover gets a
        /// fractional quantity that uses up the rest. Returns Sonuc 1 on success, or Sonuc 99 with
        /// the caught exception.
        /// </summary>
        public IslemSonucu ParcaliOdemeTutarBazli(List<VW_SIPARIS_DETAY_TEMP> siparisDetaylariView, int odemeTipi, decimal odenecekTutar)
        {
            try
            {
                var con = new MELRAVEXEntities(DRANOREL.BaseRepository.conStr);

                var tblODemeDetayList = new List<TBL_ODEME_DETAY>();

                decimal odenecekTutarKalan = odenecekTutar;

                foreach (var sd in siparisDetaylariView)
                {
                    // Once the money runs out, later rows get no payment row. Money left after the
                    // last row is not reported.
                    if (odenecekTutarKalan > decimal.Zero)
                    {
                        // A null MIKTAR or BIRIM_FIYAT throws in this loop, which ends in the
                        // catch with Sonuc 99 before any insert runs.
                        var kalanMiktar = sd.MIKTAR.Value - sd.ODENEN_MIKTAR;
                        if (kalanMiktar > 0)
                        {
                            var urunTutari = decimal.Parse(kalanMiktar.ToString()) * sd.BIRIM_FIYAT.Value;
                            var tblODemeDetay = new TBL_ODEME_DETAY();
                            tblODemeDetay.BIRIM_FIYAT = sd.BIRIM_FIYAT;//Birim Fiyat
                            tblODemeDetay.INDIRIM_TUTARI = decimal.Zero;//İndirim Tutarı
                            tblODemeDetay.INDIRIM_ORANI = 0;//İndirim Oranı
                            tblODemeDetay.ODEME_TIP_ID = odemeTipi;//Ödeme Tip ID(nakit,pos)
                            if (odenecekTutarKalan >= urunTutari)
                            {
                                tblODemeDetay.ODENEN_MIKTAR = kalanMiktar;//Ödenen Miktar
                                tblODemeDetay.TUTAR = tblODemeDetay.BIRIM_FIYAT * decimal.Parse(tblODemeDetay.ODENEN_MIKTAR.ToString());//Toplam Tutar
                                odenecekTutarKalan = odenecekTutarKalan - urunTutari;
                            }
                            else if (odenecekTutarKalan < urunTutari)
                            {
                                // Pays the fraction of the row that the remaining money covers.
                                // Example: kalanMiktar 4 and BIRIM_FIYAT 10 give urunTutari 40;
                                // with 25 left, the count is 4 - (40 - 25) * 4 / 40 = 2.5, and
                                // TUTAR is 10 * 2.5 = 25.
                                var calculatedCount = (kalanMiktar - ((double.Parse(urunTutari.ToString()) - double.Parse(odenecekTutarKalan.ToString())) * kalanMiktar / double.Parse(urunTutari.ToString())));
                                tblODemeDetay.TUTAR = tblODemeDetay.BIRIM_FIYAT * decimal.Parse(calculatedCount.ToString());
                                tblODemeDetay.ODENEN_MIKTAR = calculatedCount;//Ödenen Miktar
                                odenecekTutarKalan = decimal.Zero;
                            }
                            tblODemeDetay.SIPARISDETAY_ID = sd.ID;//Siparis Detay ID

                            tblODemeDetay.NET_TUTAR = tblODemeDetay.TUTAR - (tblODemeDetay.INDIRIM_TUTARI);//Net Tutar
                            tblODemeDetayList.Add(tblODemeDetay);
                        }
                    }

                }
                EFBatchOperation.For(con, con.TBL_ODEME_DETAY).InsertAll(tblODemeDetayList);

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 1;

                return islemSonucu;
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = 99;
                islemSonucu.Exception = ex;
                return islemSonucu;
            }
        }
    }
}
