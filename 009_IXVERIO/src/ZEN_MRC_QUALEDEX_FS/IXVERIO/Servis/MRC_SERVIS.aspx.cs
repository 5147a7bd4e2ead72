/*
 * Two web endpoints on an ASP.NET page read order-line values from the posted form, change the
 * line's status through the business layer and write an IslemSonucu result to the response as
 * indented JSON. The first applies a new status to all or part of a line's quantity. A full
 * quantity updates the line itself. A partial quantity splits off a new line holding the entered
 * amount and shrinks the original. The second cancels a line when the posted answer is 1. Both
 * catch any exception and write the error code and exception in the same JSON shape.
 */
using VELRILOR;
using VELRILOR.Business;
using VELRILOR.View;
using DRANOREL;
using DRANOREL.Entity;
using Newtonsoft.Json;
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using DRANOREL.Enum;

namespace IXVERIO.Servis
{
    public partial class MRC_SERVIS : System.Web.UI.Page
    {
        #region MRC

        /// <summary>
        /// Takes line ID, user ID, description, entered quantity and target status from
        /// Request.Form; the entered quantity decides between updating the whole line, splitting
        /// it, or rejecting the amount.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpSiparisDetayDurumDegistir()
        {
            try
            {
                // A missing or non-numeric field makes Parse throw, which sends the request to the
                // catch block below.
                var siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                var kullaniciId = int.Parse(Request.Form.Get("kullanici_id"));
                var aciklama = Request.Form.Get("aciklama");
                var girilenMiktar = int.Parse(Request.Form.Get("girilen_miktar"));
                var yapilacakIslemTipi = byte.Parse(Request.Form.Get("yapilacak_islem_tipi"));

                // Sonuc is set only by the branches below, so an unknown line ID, or a zero
                // quantity against a nonzero line, writes this object with Sonuc untouched.
                var islemSonuc = new IslemSonucu();

                var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                if (siparisDetay != null)
                {
                    // Amount left on the original line after a split; a line of 10 with 4 entered
                    // leaves 6.
                    var yenisipMiktar = siparisDetay.MIKTAR - girilenMiktar;
                    if (girilenMiktar == (siparisDetay.MIKTAR))
                    {
                        siparisDetay.DURUM_ID = yapilacakIslemTipi;
                        siparisDetay.DURUM_DEGISTIREN_KULLANICI_ID = kullaniciId;
                        siparisDetay.ACIKLAMA = aciklama;
                        // Cancelling resets the print info to not printed.
                        if (yapilacakIslemTipi == (int) MusteriSiparisDurumuTipiEnum.Iptal)
                            siparisDetay.YAZDIRMA_BILGISI = (byte) MusteriSiparisYazdirmaBilgisiTipiEnum.Yazdirilmadi;
                        new BLL_SIPARIS_DETAY().Update(siparisDetay);

                        // On delivery the product is reached through the line's unit, and only a
                        // Normal product type gets a retail sales slip, built from the view rows
                        // for this line and the order ID.
                        if (yapilacakIslemTipi == (int)MusteriSiparisDurumuTipiEnum.Teslim)
                        {
                            var uBirim = new BLL_URUN_BIRIM().GetAll(u => u.ID == siparisDetay.URUN_BIRIM_ID).SingleOrDefault();
                            var uStok = new BLL_URUN().GetAll(u => u.ID == uBirim.URUN_ID).SingleOrDefault();

                            if ((UrunTipiEnum)uStok.URUN_TIP == UrunTipiEnum.Normal)
                            {
                                var siparis = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetay.ID).ToList();

                                new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(siparis, true, (int)siparisDetay.SIPARIS_ID);
                            }
                        }
                        islemSonuc.Sonuc = 1;
                    }
                    else if (girilenMiktar > 0 && girilenMiktar < (siparisDetay.MIKTAR) && yenisipMiktar>0)
                    {
                        // The split-off line copies the original's fields but takes the entered
                        // quantity, the new status, the acting user and the new description, gets
                        // SILINME_TARIHI set to now, and records the old and remaining quantities
                        // in OZEL_ALAN_1, e.g. 10 and 6.
                        var islemGorenSiparis = new TBL_SIPARIS_DETAY
                        {
                            ACIKLAMA = aciklama,
                            AKTIF = siparisDetay.AKTIF,
                            ANA_BIRIM_DEGER = siparisDetay.ANA_BIRIM_DEGER,
                            BILDIRIM_DURUMU = siparisDetay.BILDIRIM_DURUMU,
                            BIRIM_DEGER = siparisDetay.BIRIM_DEGER,
                            BIRIM_FIYAT = siparisDetay.BIRIM_FIYAT,
                            BOLGE_ID = siparisDetay.BOLGE_ID,
                            BOLUM_ID = siparisDetay.BOLUM_ID,
                            DURUM_DEGISTIREN_KULLANICI_ID = kullaniciId,
                            DURUM_ID = yapilacakIslemTipi,
                            FIRMA_KODU = siparisDetay.FIRMA_KODU,
                            HAZIRLANMA_TARIHI = siparisDetay.HAZIRLANMA_TARIHI,
                            HAZIR_SERVIS_DURUM = siparisDetay.HAZIR_SERVIS_DURUM,
                            ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.ISLEMI_YAPAN_KULLANICI_ID,
                            ISLEM_TARIHI = siparisDetay.ISLEM_TARIHI,
                            KDV = siparisDetay.KDV,
                            MIKTAR = girilenMiktar,
                            NFC_ID = siparisDetay.NFC_ID,
                            OZEL_ALAN_2 = siparisDetay.OZEL_ALAN_2,
                            OZEL_ALAN_3 = siparisDetay.OZEL_ALAN_3,
                            OZEL_ALAN_4 = siparisDetay.OZEL_ALAN_4,
                            OZEL_ALAN_5 = siparisDetay.OZEL_ALAN_5,
                            RECETE_DURUMU = siparisDetay.RECETE_DURUMU,
                            RF_ID = siparisDetay.RF_ID,
                            SATIS_FISINE_ISLENDI = siparisDetay.SATIS_FISINE_ISLENDI,
                            SENK_DURUMU = siparisDetay.SENK_DURUMU,
                            SENK_KODU = siparisDetay.SENK_KODU,
                            SERVIS_TARIHI = siparisDetay.SERVIS_TARIHI,
                            SILINME_TARIHI = DateTime.Now,
                            SIPARIS_ID = siparisDetay.SIPARIS_ID,
                            TUTAR = siparisDetay.TUTAR,
                            T_ISLEMI_YAPAN_KULLANICI_ID = siparisDetay.T_ISLEMI_YAPAN_KULLANICI_ID,
                            T_ISLEM_TARIHI = siparisDetay.T_ISLEM_TARIHI,
                            URETIM_FISINE_ISLENDI = siparisDetay.URETIM_FISINE_ISLENDI,
                            URUN_BIRIM_ID = siparisDetay.URUN_BIRIM_ID,
                            URUN_SECENEGI =siparisDetay.URUN_SECENEGI,
                            OZEL_ALAN_1= " Öncesinde "+ siparisDetay.MIKTAR + " olan, "+ yenisipMiktar + " oldu."
                        };

                        // Same print-info reset as the full-quantity branch, applied to the new
                        // line only.
                        if (yapilacakIslemTipi == (int) MusteriSiparisDurumuTipiEnum.Iptal)
                            islemGorenSiparis.YAZDIRMA_BILGISI = (byte) MusteriSiparisYazdirmaBilgisiTipiEnum.Yazdirilmadi;

                        // Add comes before the view lookup below, which queries by the new line's
                        // ID.
                        new BLL_SIPARIS_DETAY().Add(islemGorenSiparis);

                        // Here a delivery creates the slip for the split-off line without the
                        // product-type check made in the full-quantity branch.
                        if (yapilacakIslemTipi == (int)MusteriSiparisDurumuTipiEnum.Teslim)
                        {
                            var siparis = new BLL_VIEW_SIPARIS_DETAY().GetAll(a => a.ID == islemGorenSiparis.ID)
                                .ToList();
                            new BLL_LG_001_01_STFICHE().PerakendeSatisFisiEkle(siparis, true, (int)siparisDetay.SIPARIS_ID);
                        }

                        // The original keeps only the remainder, e.g. 10 becomes 6, and its status
                        // is not changed.
                        siparisDetay.MIKTAR = yenisipMiktar;
                        new BLL_SIPARIS_DETAY().Update(siparisDetay);
                        islemSonuc.Sonuc = 1;
                    }
                    else
                    {
                        // Negative or oversized amounts give result 2; a line of 10 with 12
                        // entered returns 2.
                        if (girilenMiktar < 0 || girilenMiktar > (siparisDetay.MIKTAR))
                        {
                            islemSonuc.Sonuc = 2;
                        }
                    }
                }

                // Written on every path that does not throw, including when no line matched.
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonuc = new IslemSonucu();
                // The error code comes from WarningTypes.Error, and the exception object itself is
                // serialized into the response.
                islemSonuc.Sonuc = (int)WarningTypes.Error;
                islemSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
        }


        /// <summary>
        /// Confirms a pending deletion: an answer of 1 cancels the line, while any other number
        /// writes a result whose Sonuc is left unset.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public void OpSiparisDetaySilmeOnayla()
        {
            try
            {
                var siparisDetayID = long.Parse(Request.Form.Get("siparis_detay_id"));
                var onayCevabi = short.Parse(Request.Form.Get("onayCevabi"));

                var islemSonuc = new IslemSonucu();

                if (onayCevabi == 1)
                {

                    // If no line matches, the next line throws on the null result and the catch
                    // block writes the error response.
                    var siparisDetay = new BLL_SIPARIS_DETAY().GetAll(a => a.ID == siparisDetayID).FirstOrDefault();
                    siparisDetay.DURUM_ID = (byte)MusteriSiparisDurumuTipiEnum.Iptal;
                    siparisDetay.ACIKLAMA = "Silme onayı kabul edildi.";
                    // Cancellation here also resets the print info to not printed, as the first
                    // endpoint does.
                    siparisDetay.YAZDIRMA_BILGISI = (byte)MusteriSiparisYazdirmaBilgisiTipiEnum.Yazdirilmadi;
                    new BLL_SIPARIS_DETAY().Update(siparisDetay);
                    islemSonuc.Sonuc = 1;
                }

                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
            catch (Exception ex)
            {
                var islemSonuc = new IslemSonucu();
                islemSonuc.Sonuc = (int)WarningTypes.Error;
                islemSonuc.Exception = ex;
                Response.Write(JsonConvert.SerializeObject(islemSonuc, Formatting.Indented));
            }
        }

        #endregion

    }

}
