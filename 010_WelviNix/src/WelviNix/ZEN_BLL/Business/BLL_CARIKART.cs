/*
 * Creates or updates a customer card together with two licence rows. With no card given, it builds
 * one from vn and unvan and adds it, then adds a main licence for the chosen package and a second
 * licence with package 11, both pointing at the card's ID. With an existing card, it finds the
 * first licence in packages 1 to 3 and the first in packages 9 to 11, creates any that is missing
 * and overwrites their counts, dates and type. On that path the card row itself is not written.
 * Every write goes through a new BLL_* instance.
 */
using System;
using System.Linq;
using System.Web;
using ZEN_DAL.Model;

namespace ZEN_BLL.Business
{
    public class BLL_CARIKART : BllBaseAbstract<TBL_CARIKART>
    {
        /// <summary>
        /// When cariKart is null, vn must have at least four characters because its last four
        /// become SIFRE, so "1234567890" gives "7890". The same card object is returned on both
        /// paths.
        /// </summary>
        public TBL_CARIKART CariKartEkleGuncelle(TBL_CARIKART cariKart, string lisansAnahtari, int uygulamaPaketID, int kullaniciSayisi, DateTime bitisTarihi, string vn, string unvan, short lisansTurID, int subeSayisi)
        {
            if (cariKart == null)
            {
                cariKart = new TBL_CARIKART()
                {
                    AKTIF = 1,
                    KAYITTARIHI = DateTime.Now,
                    KLASOR = vn,
                    KOD = vn,
                    KULLANICI_ADI = vn,
                    LOGO_LISANS_ANAHTARI = lisansAnahtari,
                    SIFRE = vn.Substring(vn.Length - 4),
                    UNVAN = unvan,
                    UYGULAMA_PAKET_BAZLI_LISANS = 1,
                };

                // Added before the licences because they read CARIKART_ID from this object.
                new BLL_CARIKART().Add(cariKart);

                TBL_LISANS lisans = new TBL_LISANS();
                lisans.CARIKART_ID = cariKart.ID;
                lisans.KULLANICI_SAYISI = kullaniciSayisi;
                lisans.LISANS_BASLANGIC = DateTime.Now;
                lisans.LISANS_BITIS = bitisTarihi;
                lisans.LISANS_TURU_ID = lisansTurID;
                lisans.UYGULAMA_PAKET_ID = uygulamaPaketID;
                lisans.HDD_SERI = "";
                lisans.SUBE_SAYISI = subeSayisi;

                new BLL_LISANS().Add(lisans);

                TBL_LISANS lisansStok = new TBL_LISANS();
                lisansStok.CARIKART_ID = cariKart.ID;
                // One more than the branch count, so 3 branches give 4.
                lisansStok.KULLANICI_SAYISI = subeSayisi + 1;
                lisansStok.LISANS_BASLANGIC = DateTime.Now;
                lisansStok.LISANS_BITIS = bitisTarihi;
                lisansStok.LISANS_TURU_ID = lisansTurID;
                lisansStok.UYGULAMA_PAKET_ID = 11;
                lisansStok.HDD_SERI = "";
                lisansStok.SUBE_SAYISI = subeSayisi;

                new BLL_LISANS().Add(lisansStok);
            }
            else
            {
                // isItNew makes a missing licence go through Add instead of Update.
                bool isItNew=false;
                TBL_LISANS cariKartLisansi = new BLL_LISANS().GetAll(a => a.CARIKART_ID == cariKart.ID && (a.UYGULAMA_PAKET_ID == 1 || a.UYGULAMA_PAKET_ID == 2 || a.UYGULAMA_PAKET_ID == 3)).FirstOrDefault();
                if (cariKartLisansi == null)
                {
                    cariKartLisansi = new TBL_LISANS();
                    cariKartLisansi.CARIKART_ID = cariKart.ID;
                    cariKartLisansi.HDD_SERI = "";
                    isItNew = true;
                }
                // These values are written to both found and new rows, and LISANS_BASLANGIC
                // restarts at the current time on every call. HDD_SERI is only set for new rows,
                // so an existing value is kept.
                cariKartLisansi.SUBE_SAYISI = subeSayisi;
                cariKartLisansi.KULLANICI_SAYISI = kullaniciSayisi;
                cariKartLisansi.LISANS_BASLANGIC = DateTime.Now;
                cariKartLisansi.LISANS_BITIS = bitisTarihi;
                cariKartLisansi.LISANS_TURU_ID = lisansTurID;
                cariKartLisansi.UYGULAMA_PAKET_ID = uygulamaPaketID;

                if (isItNew)
                {
                    new BLL_LISANS().Add(cariKartLisansi);
                }
                else
                {
                    new BLL_LISANS().Update(cariKartLisansi);
                }

                bool isItStokNew = false;
                TBL_LISANS lisansStok = new BLL_LISANS().GetAll(a => a.CARIKART_ID == cariKart.ID && (a.UYGULAMA_PAKET_ID == 9 
                || a.UYGULAMA_PAKET_ID == 10 
                || a.UYGULAMA_PAKET_ID == 11)).FirstOrDefault();
                if (lisansStok == null)
                {
                    lisansStok = new TBL_LISANS();
                    lisansStok.CARIKART_ID = cariKart.ID;
                    lisansStok.HDD_SERI = "";
                    isItStokNew = true;
                }
                lisansStok.SUBE_SAYISI = subeSayisi;
                // On this path the second licence takes kullaniciSayisi, not subeSayisi + 1 as on
                // creation, and its package is set to 11 even when 9 or 10 was found.
                lisansStok.KULLANICI_SAYISI = kullaniciSayisi;
                lisansStok.LISANS_BASLANGIC = DateTime.Now;
                lisansStok.LISANS_BITIS = bitisTarihi;
                lisansStok.LISANS_TURU_ID = lisansTurID;
                lisansStok.UYGULAMA_PAKET_ID = 11;
                if (isItStokNew)
                {
                    new BLL_LISANS().Add(lisansStok);
                }
                else
                {
                    new BLL_LISANS().Update(lisansStok);
                }
            }

            return cariKart;
        }
    }
}
