/*
 * Creates stock fiche headers (LG_001_01_STFICHE) whose columns are mostly zero or empty, and
 * attaches stock lines, current-account movements or order records to them. StokFisiEkle is the
 * shared builder: every other fiche-creating method calls it with a fixed set of codes, then
 * passes the returned header's LOGICALREF to BLL_LG_001_01_STLINE for each row, numbering lines
 * from 1 in list order. Kitchen, consumption and production-entry fiches use transaction codes 11,
 * 12 and 13. gonderilmemisSiparisFisleriGrup later reads stock-movement rows with exactly those
 * codes and an empty or "0" special code, merges them by date and code, and returns them with
 * temporary negative keys plus the order IDs each key covers. TalepFisiEkle is the exception: it
 * writes an order header and details instead of a stock fiche.
 */
using VELRILOR.Base;
using DRANOREL;
using DRANOREL.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELRILOR.Business
{
    /// <summary>
    /// Business layer for stock fiche headers; new headers are handed to the Add inherited from
    /// BllBaseAbstract.
    /// </summary>
    public class BLL_LG_001_01_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        #region Stok Fiş Ekleme
        /// <summary>
        /// Fills every column of a new header, hands it to Add and returns that same instance so
        /// callers can read its LOGICALREF. Only these come from parameters: the codes, client,
        /// invoice link, warehouses, document code, and the deduction, risk and status flags.
        /// Totals, other references and audit times are zero or empty. fisNo is written to INVNO,
        /// while FICHENO is always freshly generated.
        /// </summary>
        public LG_001_01_STFICHE StokFisiEkle(string fisNo, int clientRef, short grpCode, short ioCode, int faturaID, short billed, short ficheCount, short trCode, short kaynakDepo, short hedefDepo, int baslikID = 0, string detayID = "", short genexTyp = 2, short deducPart1 = 2, short deducPart2 = 3, short affectRisk = 1, short dispStatus = 1)
        {
            LG_001_01_STFICHE STFICHE1 = new LG_001_01_STFICHE();
            STFICHE1.GRPCODE = grpCode;//Fişin Grubunu Belirler.Stok:2,Sipariş:3
            STFICHE1.TRCODE = trCode; //Fişin Hareket Kodu 8>Perekande Satış İade Fişi
            STFICHE1.IOCODE = ioCode;//Fiş Giriş veya Çıkış İşlemi yapar 1:Giriş 3:Çıkış
            // A dashless GUID is 32 hex characters and the first 16 become the fiche number, so it
            // differs on every call whatever fisNo holds.
            STFICHE1.FICHENO = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
            // Round-tripping through the short date string drops the time part, leaving today at
            // midnight; CAPIBLOCK_CREADEDDATE below keeps the full current time.
            STFICHE1.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());//Fişin Tarihi
            STFICHE1.FTIME = 0;//Fişin Otomatik Olarak Oluşturulma Saati. Örneğin 10:30 programda [10*256+30] olarak görünür saat olacaktır.
            // Joins header and detail IDs, e.g. baslikID 42 and detayID "7" give "42-7"; with the
            // defaults the result is "0-".
            STFICHE1.DOCODE = baslikID + "-" + detayID;//Fiş üzerine yazılan ve raporlarda çıkan alan
            STFICHE1.INVNO = fisNo;//Programa Girilen Fişin Kendi Fiş Numarası
            STFICHE1.SPECODE = "";//Fiş Özel Kodu
            STFICHE1.CYPHCODE = "";//Şifreleme Kodu
            STFICHE1.INVOICEREF = faturaID;//Satış Faturası Bağlantı Referansı
            STFICHE1.CLIENTREF = clientRef;//Cari Kart Referansı
            STFICHE1.RECVREF = 0;//Çalışan Referansı
            STFICHE1.ACCOUNTREF = 0;//Kasa Referansı
            STFICHE1.CENTERREF = 0;//Masraf Merkezi Referansı
            STFICHE1.PRODORDERREF = 0;//Üretim Emri Referansı
            STFICHE1.PORDERFICHENO = "";//Satınalma Sipariş Fiş Numarası
            STFICHE1.SOURCETYPE = 0;//Kaynak Tip
            // Each warehouse number is reused as the cost group number on its own side, source or
            // destination.
            STFICHE1.SOURCEINDEX = kaynakDepo;//Kaynak Depo
            STFICHE1.SOURCEWSREF = 0;//Kaynak Çalışma Alanı Referansı
            STFICHE1.SOURCEPOLNREF = 0;//Kaynak POS Bağlantı Satırı Referansı
            STFICHE1.SOURCECOSTGRP = kaynakDepo;//Kaynak Malliyet Grubu
            STFICHE1.DESTTYPE = 0;//Hedef Depo Tipi
            STFICHE1.DESTINDEX = hedefDepo;//Hedef Depo
            STFICHE1.DESTWSREF = 0;//Hedef Depo Çalışma Alanı Referansı
            STFICHE1.DESTPOLNREF = 0;//Hedef POS Bağlantı Satırı Referansı
            STFICHE1.DESTCOSTGRP = hedefDepo;//Hedef Malliyet Grubu
            STFICHE1.FACTORYNR = 0;//Fabrika Numarası
            STFICHE1.BRANCH = 0;//Şube Numarası
            STFICHE1.DEPARTMENT = 0;//Bölüm Numarası
            STFICHE1.COMPBRANCH = 0;//Karşı Şube Numarası
            STFICHE1.COMPDEPARTMENT = 0;//Karşı Bölüm Numarası
            STFICHE1.COMPFACTORY = 0;//Karşı Fabrika Numarası
            STFICHE1.PRODSTAT = 0; //Yapıldığında Üretim Emrini sonlandıracak
            STFICHE1.DEVIR = 0;
            STFICHE1.CANCELLED = 0; //İptal yada iptal değilse
            STFICHE1.BILLED = billed;//Faturaya Aktarıldığında
            STFICHE1.ACCOUNTED = 0;//Muhasebeleştirildi mi? 0:Hayır 1:Evet
            STFICHE1.UPDCURR = 0;
            STFICHE1.INUSE = 0;
            STFICHE1.INVKIND = 0;
            STFICHE1.ADDDISCOUNTS = 0;//Ek İskontolar
            STFICHE1.TOTALDISCOUNTS = 0;//Toplam İskontolar
            STFICHE1.TOTALDISCOUNTED = 0;//Toplam İskontalı Tutar
            STFICHE1.ADDEXPENSES = 0;//Ek Masraflar
            STFICHE1.TOTALEXPENSES = 0;//Toplam Masraflar
            STFICHE1.TOTALDEPOZITO = 0;//Toplam Depozito
            STFICHE1.TOTALPROMOTIONS = 0;//Toplam Promosyonlar
            STFICHE1.TOTALVAT = 0;//Toplam Kdv
            STFICHE1.GROSSTOTAL = 0;//Toplam KDV Dahil Tutarlar
            STFICHE1.NETTOTAL = 0;//Toplam Net Tutarlar
            STFICHE1.GENEXP1 = "";//Her stok fişi detayında belirtilen ifadeler
            STFICHE1.GENEXP2 = "";//Her stok fişi detayında belirtilen ifadeler
            STFICHE1.GENEXP3 = "";//Her stok fişi detayında belirtilen ifadeler
            STFICHE1.GENEXP4 = "";//Her stok fişi detayında belirtilen ifadeler
            STFICHE1.REPORTRATE = 1;// satış faturasında digo raporlar oluşurken değiştirir. hiçbir etkisi yok
            // NETTOTAL was just set to 0, so the report net is 0 as well.
            STFICHE1.REPORTNET = STFICHE1.NETTOTAL;
            STFICHE1.EXTENREF = 0;
            STFICHE1.PAYDEFREF = 0;
            STFICHE1.PRINTCNT = 0;//Yazdırma sayısı
            STFICHE1.FICHECNT = ficheCount;
            STFICHE1.ACCFICHEREF = 0;//Muhasebe fişi referansı
            STFICHE1.CAPIBLOCK_CREATEDBY = 1;//Fiş kaydı fiş sistemden gönderilmiştir
            STFICHE1.CAPIBLOCK_CREADEDDATE = DateTime.Now;
            STFICHE1.CAPIBLOCK_CREATEDHOUR = 0;
            STFICHE1.CAPIBLOCK_CREATEDMIN = 0;
            STFICHE1.CAPIBLOCK_CREATEDSEC = 0;
            STFICHE1.CAPIBLOCK_MODIFIEDBY = 0;
            STFICHE1.CAPIBLOCK_MODIFIEDHOUR = 0;
            STFICHE1.CAPIBLOCK_MODIFIEDMIN = 0;
            STFICHE1.CAPIBLOCK_MODIFIEDSEC = 0;
            STFICHE1.SALESMANREF = 0;//Satış Elemanı Referansı
            STFICHE1.CANCELLEDACC = 0;//Muhasebeleştirilmiş Fişin İptal Edilme Bilgisi
            STFICHE1.SHPTYPCOD = "";//Sevk Tipi Kodu
            STFICHE1.SHPAGNCOD = "";//Taşıyıcı Kodu
            STFICHE1.TRACKNR = "";//İzleme Numarası
            STFICHE1.GENEXCTYP = genexTyp;//Stok fişi hareket türünü belirtmektedir.
            STFICHE1.LINEEXCTYP = 0;//Hareket türünü belirtmektedir
            STFICHE1.TRADINGGRP = "";//Bayi-Distribütör Ticari Grup Kodu
            STFICHE1.TEXTINC = 0;//Yazı alanları faturaya dahil edilir. 0:hayır 1:Evet
            STFICHE1.SITEID = 0;//Logo da kullanılmıyor
            STFICHE1.RECSTATUS = 1;//Kaydın aktif edilmesini sağlar 0:Pasif -- 1:Aktif
            STFICHE1.ORGLOGICREF = 0;
            STFICHE1.WFSTATUS = 0;
            STFICHE1.SHIPINFOREF = 0;//Gönderim Adresi Referansı
            STFICHE1.DISTORDERREF = 0;//Dağıtım Siparişi Referansı
            STFICHE1.SENDCNT = 0;
            STFICHE1.DLVCLIENT = 0;//Teslimat Adresi
            STFICHE1.DOCTRACKINGNR = "";//Doküman İzleme Numarası
            STFICHE1.ADDTAXCALC = 0;//Ek Vergi Hesapla
            STFICHE1.TOTALADDTAX = 0;//Toplam Ek Vergi
            STFICHE1.UGIRTRACKINGNO = "";//Ü2B Fişleri İçin Barkod Numarası
            STFICHE1.QPRODFCREF = 0;//Üretim Sonu Kalite Kontrol Fişi Referansı
            STFICHE1.VAACCREF = 0;
            STFICHE1.VACENTERREF = 0;
            STFICHE1.ORGLOGOID = "";
            STFICHE1.FROMEXIM = 0;//Eximden Gelen Verilerde Set Ediliyor
            STFICHE1.FRGTYPCOD = "";//İthalat,İhracat Kodu
            STFICHE1.TRCURR = 0;//İşlem Para Birimi
            STFICHE1.TRRATE = 0;//İşlem Para Birimi Kuru
            STFICHE1.TRNET = 0;//İşlem Para Birimi Net
            STFICHE1.EXIMWHFCREF = 0;//Exim Fişi Referansı
            STFICHE1.EXIMFCTYPE = 0;//0:Stok
            STFICHE1.MAINSTFCREF = 0;//Ana Stok Fiş İrsaliye Referansı
            STFICHE1.FROMORDWITHPAY = 0;
            STFICHE1.PROJECTREF = 0;
            STFICHE1.WFLOWCRDREF = 0;
            STFICHE1.STATUS = 0;
            STFICHE1.UPDTRCURR = 0;
            STFICHE1.TOTALEXADDTAX = 0;//Toplam Ek Vergi (İthalat)
            STFICHE1.AFFECTCOLLATRL = 0;
            STFICHE1.DEDUCTIONPART1 = deducPart1;//Depozito Fişi Kesintisi
            STFICHE1.DEDUCTIONPART2 = deducPart2;//Depozito Fişi Kesintisi
            STFICHE1.GRPFIRMTRANS = 0;
            STFICHE1.AFFECTRISK = affectRisk;//Fiş aktif ise 0
            STFICHE1.DISPSTATUS = dispStatus;//Sipariş Durumu
            STFICHE1.APPROVE = 0;//Onaylama Durumu
            STFICHE1.CANTCREDEDUCT = 0;
            STFICHE1.SHIPTIME = 0;//Gönderim Saati
            STFICHE1.ENTRUSTDEVIR = 0;//İrsaliye Bedelsiz Sabit Kıymet Bakım Takibi İçin
            STFICHE1.RELTRANSFCREF = 0;//ilişkili ambar fişi
            STFICHE1.FROMTRANSFER = 0;//ambarlar arası transferde oluşan
            // A second, independent GUID, unrelated to the one FICHENO was cut from.
            STFICHE1.GUID = Guid.NewGuid().ToString(); //Logolight uygulamalarından gönderilen fişin özel anahtarı
            STFICHE1.GLOBALID = "";
            STFICHE1.COMPSTFCREF = 0;
            STFICHE1.COMPINVREF = 0;
            STFICHE1.TOTALSERVICES = 0;//Toplam İşçilik
            STFICHE1.CAMPAIGNCODE = "";//Kampanya Kodu
            STFICHE1.OFFERREF = 0;//Teklif Referansı
            STFICHE1.EINVOICETYP = 0;//E-İrsaliye Tipi
            STFICHE1.EINVOICE = 0;//E-İrsaliye
            STFICHE1.NOCALCULATE = 0;//Nitelik Hesapla
            // Callers read LOGICALREF from this same instance after Add returns and link every
            // line to it.
            Add(STFICHE1);
            return STFICHE1;
        }
        #endregion

        #region Aşçı Fişi, Kantin
        /// <summary>
        /// Kitchen fiche: group 3, IO code 3 (exit, per the IO comment in StokFisiEkle) and
        /// transaction code 11, with genexTyp 3 and the deduction, risk and display flags all 0.
        /// Each recipe row becomes one stock line under this header.
        /// </summary>
        public void FireFisiEkle(List<LG_001_01_STLINE> receteDetaylari,int siparisBaslikID, string siparisDetayID)
        {
            try
            {
                // The random 10-character hex string becomes INVNO. Client, invoice, billing,
                // fiche count and both warehouses are 0, and the order header and detail IDs form
                // DOCODE.
                LG_001_01_STFICHE STFICHE1 = StokFisiEkle(Guid.NewGuid().ToString("N").Substring(0, 10), 0, 3, 3, 0, 0, 0, 11, 0, 0, siparisBaslikID, siparisDetayID, 3, 0, 0, 0, 0);//ikisi de 0 olmalı
                int i = 0;

                foreach (LG_001_01_STLINE detay in receteDetaylari)
                {
                    // i is incremented before use, so lines are numbered 1, 2, 3 and so on;
                    // short.Parse throws OverflowException past 32767, which the catch below
                    // absorbs.
                    i++;
                    // Each row is handed to a new STLINE business object; the 11 after the five
                    // zeros repeats the header's transaction code.
                    new BLL_LG_001_01_STLINE().StokHareketEkleUretim(detay, short.Parse(i.ToString()), STFICHE1.LOGICALREF, 0, 0, 0, 0, 0, 11, 4, 0, 4);
                }


            }
            catch (Exception ex)
            {
                // Any exception, whether from the header or from a line, is only written out
                // through HataYazdirma and not rethrown, so the caller gets no signal. A header or
                // lines added before the failure are not removed here.
                Araclar.HataYazdirma hy = new Araclar.HataYazdirma();
                hy.hataYaz(ex);
            }
        }

        /// <summary>
        /// Production-entry fiche: the same shape as the kitchen fiche, but with IO code 1 (entry)
        /// and transaction code 13.
        /// </summary>
        public void UretimdenGirisFisiEkle(List<LG_001_01_STLINE> receteDetaylari, int siparisBaslikID, string siparisDetayID)
        {
            try
            {
                // Only the IO code 1 and transaction code 13 differ from the kitchen call; the
                // flags after the IDs are again 3, 0, 0, 0, 0.
                LG_001_01_STFICHE STFICHE1 = StokFisiEkle(Guid.NewGuid().ToString("N").Substring(0, 10), 0, 3, 1, 0, 0, 0, 13, 0, 0, siparisBaslikID, siparisDetayID, 3, 0, 0, 0, 0);//ikisi de 0 olmalı
                int i = 0;

                foreach (LG_001_01_STLINE detay in receteDetaylari)
                {
                    i++;
                    // 13 matches the header's code; the next value is 1 here, where the two exit
                    // fiches pass 4.
                    new BLL_LG_001_01_STLINE().StokHareketEkleUretim(detay, short.Parse(i.ToString()), STFICHE1.LOGICALREF, 0, 0, 0, 0, 0, 13, 1, 0, 4);
                }


            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed exactly as in the kitchen fiche.
                Araclar.HataYazdirma hy = new Araclar.HataYazdirma();
                hy.hataYaz(ex);
            }
        }
        /// <summary>
        /// Consumption fiche: group 3, IO code 3 (exit) and transaction code 12, with one stock
        /// line per recipe row.
        /// </summary>
        public void SarfFisiEkle(List<LG_001_01_STLINE> receteDetaylari,int siparisBaslikID, string siparisDetayID)
        {
            try
            {
                LG_001_01_STFICHE STFICHE1 = StokFisiEkle(Guid.NewGuid().ToString("N").Substring(0, 10), 0, 3, 3, 0, 0, 0, 12, 0, 0, siparisBaslikID, siparisDetayID, 3, 0, 0, 0, 0);//ikisi de 0 olmalı
                int i = 0;

                foreach (LG_001_01_STLINE detay in receteDetaylari)
                {
                    i++;
                    // 12 repeats the header's transaction code, followed by the same 4 that the
                    // kitchen fiche passes.
                    new BLL_LG_001_01_STLINE().StokHareketEkleUretim(detay, short.Parse(i.ToString()), STFICHE1.LOGICALREF, 0, 0, 0, 0, 0, 12, 4, 0, 4);
                }

            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed exactly as in the kitchen fiche.
                Araclar.HataYazdirma hy = new Araclar.HataYazdirma();
                hy.hataYaz(ex);
            }
        }
        #endregion

        #region Perakende Satış İade Fişi
        /// <summary>
        /// Retail fiche with group 2, IO code 3 and transaction code 7, plus the StokFisiEkle
        /// default flags (genexTyp 2, deductions 2 and 3, risk 1, display 1). Unlike the three
        /// methods above, it has no try/catch, so failures reach the caller. durumDegistirmeIslemi
        /// is passed unchanged to every line.
        /// </summary>
        public void PerakendeSatisFisiEkle(List<VW_SIPARIS_DETAY> siparisDetaylari, bool durumDegistirmeIslemi, int siparisBaslikID)
        {
            LG_001_01_STFICHE STFICHE1 = StokFisiEkle(Guid.NewGuid().ToString("N").Substring(0, 10), 0, 2, 3, 0, 0, 0, 7, 0, 0, siparisBaslikID, "", 2, 2, 3, 1, 1);
            int i = 0;

            foreach (VW_SIPARIS_DETAY detay in siparisDetaylari)
            {
                i++;
                new BLL_LG_001_01_STLINE().StokHareketEkle(detay, short.Parse(i.ToString()), STFICHE1.LOGICALREF, 0, 0, 0, 0, 0, 7, 0, 0, 4, 0, 4, durumDegistirmeIslemi);
            }
        }
        #endregion

        #region Stok Sipariş Fişi
        public void StokSiparisFisiEkle(List<VW_SIPARIS_DETAY> siparisDetaylari, int cariID, int islemiYapanKullaniciID, int stokFis)
        {

            // A stokFis of 1 builds a purchase fiche with a current-account movement; every other
            // value, not only 2, builds a request order.
            if (stokFis == 1)// 1 Satınalma
                SatinAlmaFisiEkle(siparisDetaylari, cariID, islemiYapanKullaniciID);
            else //2 Talep
                TalepFisiEkle(siparisDetaylari, cariID, islemiYapanKullaniciID);


        }

        /// <summary>
        /// Purchase fiche: group 1, IO code 1 and transaction code 1, with cariID as client. After
        /// the lines it posts one current-account movement for the total.
        /// </summary>
        public void SatinAlmaFisiEkle(List<VW_SIPARIS_DETAY> siparisDetaylari, int cariID, int islemiYapanKullaniciID)
        {
            LG_001_01_STFICHE STFICHE1 = StokFisiEkle(Guid.NewGuid().ToString("N").Substring(0, 10), cariID, 1, 1, 0, 0, 0, 1, 0, 0, 0, "", 2, 2, 3, 1, 1);
            int i = 0;
            foreach (VW_SIPARIS_DETAY detay in siparisDetaylari)
            {
                i++;
                // BIRIM_FIYAT.Value throws InvalidOperationException when the price is null.
                var birimFiyat = decimal.Parse(detay.BIRIM_FIYAT.Value.ToString());

                // A price that already includes VAT is kept. Otherwise VAT is added: 100 with KDV
                // 18 becomes 100 + 100*18/100 = 118.
                if (detay.KDV_DAHIL_HARIC == true)
                    detay.BIRIM_FIYAT = birimFiyat;
                else
                {
                    birimFiyat = birimFiyat + (birimFiyat * decimal.Parse(detay.KDV.Value.ToString()) / 100);
                    // The row itself is overwritten, so the gross price reaches the stock line and
                    // the total below, and the caller's list keeps the changed value.
                    detay.BIRIM_FIYAT = birimFiyat;
                }

                // cariID is passed to the line as well, and the transaction code 1 matches the
                // header.
                new BLL_LG_001_01_STLINE().StokHareketEkle(detay, short.Parse(i.ToString()), STFICHE1.LOGICALREF, 0, 0, cariID, 0, 0, 1, 0, 0, 1, 0, 4, false);
            }

            // Sums the already grossed-up prices times quantity: 118 × 2 plus 50 × 1 gives 286; a
            // null MIKTAR throws.
            var tutar = siparisDetaylari.Sum(a => a.BIRIM_FIYAT.Value * decimal.Parse(a.MIKTAR.Value.ToString()));

            TBL_CARI_HAREKET CARIHAREKET = new TBL_CARI_HAREKET();
            CARIHAREKET.ACIKLAMA = "Satın alma fişi";
            CARIHAREKET.AKTIF = true;
            CARIHAREKET.CARIKART_ID = cariID;
            CARIHAREKET.GIRIS_CIKIS = 1;//Borçlandırma
            CARIHAREKET.ISLEM_TURU_ID = 4;
            CARIHAREKET.KAYNAK_CARI_REF = cariID;
            // Links the movement to the new fiche through the LOGICALREF read after Add.
            CARIHAREKET.KAYNAK_REF = STFICHE1.LOGICALREF;
            CARIHAREKET.ODEME_TIP_ID = -99;//offline tablosunda faturalaşan cariler için saklı
            CARIHAREKET.SENK_DURUMU = 0;
            CARIHAREKET.TUTAR = tutar;
            CARIHAREKET.TARIH = DateTime.Now;
            CARIHAREKET.ISLEMI_YAPAN_KULLANICI_ID = islemiYapanKullaniciID;

            // Added only after all lines succeed; if a line throws, no movement is written, and
            // the header and earlier lines stay.
            new BLL_CARIHAREKET().Add(CARIHAREKET);
        }

        /// <summary>
        /// Writes an order header, status 9 and type 12 with all totals zero, then one detail per
        /// row. Each detail copies quantity, units, region and section, and sets price, VAT and
        /// amount to zero.
        /// </summary>
        public void TalepFisiEkle(List<VW_SIPARIS_DETAY> siparisDetaylari, int cariID, int islemiYapanKullaniciID)
        {
            TBL_SIPARIS_BASLIK baslik = new TBL_SIPARIS_BASLIK()
            {
                ACILIS_SAATI = DateTime.Now,
                AKTIF = true,
                CARI_ID = cariID,
                SIPARIS_SAHIBI_CARI_ID = cariID,
                FIS_NO = Guid.NewGuid().ToString(),
                SENK_DURUMU = 0,
                SENK_YAPILDI = false,
                SIPARIS_DURUM_ID = 9,//talep fişi,
                SIPARIS_TIP = 12,//sipariş tipi stok fişi
                TOPLAM = 0,
                TOPLAM_ARA = 0,
                TOPLAM_GENEL = 0,
                TOPLAM_IKRAM = 0,
                TOPLAM_ISKONTO = 0,
                TOPLAM_KDV = 0,
                T_ISLEM_TARIHI = DateTime.Now
            };
            // The header is added before the details because each detail takes SIPARIS_ID from
            // baslik.ID after this call.
            new BLL_SIPARIS_BASLIK().Add(baslik);

            foreach (VW_SIPARIS_DETAY detay in siparisDetaylari)
            {
                TBL_SIPARIS_DETAY sDetay = new TBL_SIPARIS_DETAY()
                {
                    AKTIF = true,
                    ANA_BIRIM_DEGER = detay.ANA_BIRIM_DEGER,
                    BILDIRIM_DURUMU = 1,
                    BIRIM_DEGER = detay.BIRIM_DEGER,
                    BIRIM_FIYAT = 0,
                    BOLGE_ID = detay.BOLGE_ID,
                    BOLUM_ID = detay.BOLUM_ID,
                    CARI_ID = baslik.CARI_ID,
                    DURUM_ID = 1,
                    ISLEM_TARIHI = DateTime.Now,
                    KDV = 0,
                    MIKTAR = detay.MIKTAR,
                    SENK_DURUMU = 0,
                    TUTAR = 0,
                    T_ISLEM_TARIHI = DateTime.Now,
                    URUN_BIRIM_ID = detay.URUN_BIRIM_ID,
                    YAZDIRMA_BILGISI = 1,
                    SIPARIS_ID = baslik.ID
                };
                new BLL_SIPARIS_DETAY().Add(sDetay);
            }

        }
        #endregion

        #region Stok Fişlerinin Grup Halinde Gönderilmesi
        /// <summary>
        /// Builds one unsent header per fiche date and transaction code from the kitchen,
        /// consumption and production-entry movements. Lines are merged by stock and unit, and each
        /// temporary header key is returned with the order IDs it absorbed.
        /// </summary>
        public DRANOREL.Entity.GruplanmisStokFisResponse gonderilmemisSiparisFisleriGrup()
        {
            GruplanmisStokFisResponse GruplanmisStokFis = new GruplanmisStokFisResponse();
            List<int> trCodeList = new List<int>()
            {
                11,12,13
            };

            // Selects rows with an empty or "0" special code and FIS_TURU_ID 11, 12 or 13, the
            // codes of the three fiche types above, which StokFisiEkle creates with an empty
            // SPECODE.
            List<VW_STOK_HAREKET> gonderilmemisStokFisleri = new VELRILOR.View.BLL_VIEW_STOK_HAREKET()
                .GetAll(a => (a.SF_SPECODE == "" || a.SF_SPECODE == "0") && trCodeList.Contains(a.FIS_TURU_ID.Value))
                .ToList();

            // Suppose fiches A and B share a date and code 11 and hold 2 and 3 of the same stock
            // in the same unit. They become one header listing A and B, with a single line of
            // amount 5.
            var gruplanmisFisGrubu = gonderilmemisStokFisleri.GroupBy(c => new { c.FIS_TARIHI, c.FIS_TURU_ID }).Select(gcs => new StokHareketGrup
            {
                STFICHE = new LG_001_01_STFICHE() { DATE_ = gcs.Key.FIS_TARIHI, TRCODE = gcs.Key.FIS_TURU_ID },
                GruplanmisSiparisIDList = gcs.Select(b => b.FIS_ID).ToList(),
                STLINE_VIEW = gcs.ToList().GroupBy(v => new { v.STOK_ID, v.MIKTAR_BIRIM_DETAY_ID, v.BIRIM_SET_ID, v.ANA_BIRIM_CARPAN, v.BIRIM_CARPAN }).Select(gcv => new VW_STOK_HAREKET()
                {
                    STOK_ID = gcv.Key.STOK_ID,
                    URUN_ERP_ID = gcv.First().URUN_ERP_ID,
                    BIRIM_SET_ID = gcv.Key.BIRIM_SET_ID,
                    ANA_BIRIM_CARPAN = gcv.Key.ANA_BIRIM_CARPAN,
                    BIRIM_CARPAN = gcv.Key.BIRIM_CARPAN,
                    MIKTAR_BIRIM_DETAY_ID = gcv.Key.MIKTAR_BIRIM_DETAY_ID,
                    MIKTAR = gcv.Sum(b => b.MIKTAR),
                    BIRIM_FIYAT = gcv.Sum(b => b.BIRIM_FIYAT)
                }).ToList()
            }).ToList();

            // pkID is decremented before use, so headers get -1, -2, -3 in group order;
            // GruplanmisPKIDList maps each of these keys back to its order IDs.
            int pkID = 0;
            List<GrupluSiparisPKIDEsitleme> GruplanmisPKIDList = new List<GrupluSiparisPKIDEsitleme>();
            List<STFICHE_WITH_DETAILS> StokFisVeDetaylari = new List<STFICHE_WITH_DETAILS>();
            foreach (var sf in gruplanmisFisGrubu)
            {
                STFICHE_WITH_DETAILS StokFisVeDetay = new STFICHE_WITH_DETAILS();

                pkID--;
                sf.STFICHE.LOGICALREF = pkID;
                // "GST-" plus 11 hex characters gives a 15-character fiche number.
                sf.STFICHE.FICHENO = "GST-" + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 11);
                // Source warehouse and branch come from the shared StaticSinif.m320Kullanici;
                // short.Parse throws when a value is outside the short range.
                sf.STFICHE.SOURCEINDEX = short.Parse(StaticSinif.m320Kullanici.WAREHOUSE_REF.ToString());
                sf.STFICHE.SOURCECOSTGRP = sf.STFICHE.SOURCEINDEX;
                sf.STFICHE.BRANCH = short.Parse(StaticSinif.m320Kullanici.BRANCH_ID.ToString());
                sf.STFICHE.ADDDISCOUNTS = 0;
                sf.STFICHE.TOTALDISCOUNTS = 0;
                sf.STFICHE.TOTALDISCOUNTED = 0;
                sf.STFICHE.TOTALVAT = 0;
                sf.STFICHE.GROSSTOTAL = 0;
                sf.STFICHE.NETTOTAL = 0;
                sf.STFICHE.GENEXP1 = "";
                sf.STFICHE.GENEXP2 = "";
                sf.STFICHE.GENEXP3 = "";
                sf.STFICHE.GENEXP4 = "";

                StokFisVeDetay.STFICHE = sf.STFICHE;
                List<LG_001_01_STLINE> STLINE = new List<LG_001_01_STLINE>();


                GrupluSiparisPKIDEsitleme GrupluSiparisPKID = new GrupluSiparisPKIDEsitleme();
                GrupluSiparisPKID.PK_ID = pkID;
                // Distinct is needed because a fiche with several rows in the group appears once
                // per row in GruplanmisSiparisIDList.
                GrupluSiparisPKID.SiparisIDList = sf.GruplanmisSiparisIDList.Distinct().ToList();
                GruplanmisPKIDList.Add(GrupluSiparisPKID);

                foreach (var gcv in sf.STLINE_VIEW)
                {
                    int stokID = 0;
                    // A non-numeric or null URUN_ERP_ID leaves stokID at 0, so the line gets
                    // STOCKREF 0 instead of failing.
                    int.TryParse(gcv.URUN_ERP_ID, out stokID);

                    LG_001_01_STLINE stLine = new LG_001_01_STLINE();
                    stLine.TRCODE = sf.STFICHE.TRCODE;
                    stLine.DATE_ = sf.STFICHE.DATE_;
                    stLine.VAT = 0;
                    // Amount is the summed quantity of the merged rows, while price and VAT are
                    // sent as zero.
                    stLine.AMOUNT = gcv.MIKTAR;
                    stLine.PRICE = 0;
                    stLine.STOCKREF = stokID;
                    stLine.UOMREF = gcv.MIKTAR_BIRIM_DETAY_ID;
                    stLine.USREF = gcv.BIRIM_SET_ID;
                    stLine.UINFO1 = gcv.ANA_BIRIM_CARPAN;
                    stLine.UINFO2 = gcv.BIRIM_CARPAN;
                    stLine.UINFO3 = 0;
                    stLine.UINFO4 = 0;
                    stLine.UINFO5 = 0;
                    stLine.UINFO6 = 0;
                    stLine.UINFO7 = 0;
                    stLine.UINFO8 = 0;
                    stLine.LINEEXP = "";

                    STLINE.Add(stLine);
                }

                StokFisVeDetay.STLINE = STLINE;
                StokFisVeDetaylari.Add(StokFisVeDetay);
            }

            GruplanmisStokFis.GruplanmisPKIDList = GruplanmisPKIDList;
            GruplanmisStokFis.StokFisVeDetaylari = StokFisVeDetaylari;
            return GruplanmisStokFis;
        }
        #endregion
    }
}
