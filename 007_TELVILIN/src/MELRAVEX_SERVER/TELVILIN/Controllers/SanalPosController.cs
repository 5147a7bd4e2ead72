/*
 * Prepares a virtual POS payment from a posted form. It reads a source reference and card fields,
 * loads the open orders for that reference through BLL_MASA.OpMasaDetay, totals their discounted
 * amounts and puts that total into the card model with one installment. The response returns a
 * newly created SanalPosModel with Sonuc 1.
 */
using DRANOREL.Entity;
using DRANOREL.Entity.SanalPos.TurkPos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using VELRILOR;
using VELRILOR.Business;

namespace TELVILIN.Controllers
{
    public class SanalPosController : ApiController
    {
        #region SANAL POS ÖDEME SONUCU
        [HttpPost]
        public IHttpActionResult OdemeIslemi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            SanalPosModel popModel = new SanalPosModel();
            KartModel kart = new KartModel();

            // This action has no try/catch, so a missing or non-numeric kaynakRef makes int.Parse
            // throw out of the action instead of giving an IslemSonucu.
            int kaynakReferans = int.Parse(HttpContext.Current.Request.Form["kaynakRef"]);
            kart.SonKullanim = HttpContext.Current.Request.Form["SonKullanim"];
            kart.KartNumarasi = HttpContext.Current.Request.Form["KartNumarasi"];
            kart.KartSahibi = HttpContext.Current.Request.Form["KartSahibi"];
            kart.Cvc = HttpContext.Current.Request.Form["Cvc"];

            List<SiparisVeDetaylariEnt> siparisler = new BLL_MASA().OpMasaDetay(siparisTip: 1, kaynakRef: kaynakReferans, kisiSayisi: 0, olusturanPersonel: 0, rezerveDurum: 0, rezerveEden: "", siparisBaslikDurumID: 1);

            // Adds up each order's IndirimliGenelToplam; for example, 40.50 and 59.50 give 100.00.
            // An empty order list gives 0.
            decimal tutar = siparisler.Sum(a => a.FiyatSonuc.IndirimliGenelToplam);
            string liste = string.Join(",", siparisler.Select(a => a.SIPARIS_BASLIK.ID));

            // Because there is a single installment, the calculated amount is set equal to the
            // total, so both amount fields on the card hold the same value.
            decimal hesaplananTutar = tutar;
            int taksitSayisi = 1;

            kart.DecimalCekilecekTutar = tutar;
            kart.TaksitSayisi = taksitSayisi;
            kart.DecimalCekilecekTutarVadeFarkli = hesaplananTutar;

            string Host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority;

            islemSonucu.Sonuc = 1;
            islemSonucu.SonucObject = popModel;

            return Ok(islemSonucu);
        }
        #endregion
    }
}
