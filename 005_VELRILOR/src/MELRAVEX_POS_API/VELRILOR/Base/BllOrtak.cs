/*
 * Computes order price totals. One overload prices a single line from its unit price, ordered
 * quantity and paid quantity. The two list overloads run that same calculation for each row of an
 * order detail view, or of its temporary counterpart, and add the five totals together. No
 * discount is ever applied, so both discounted totals always equal the unpaid remainder.
 */
using MELVEREX.Model;
using DRANOREL;
using DRANOREL.Entity;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

namespace VELRILOR.Base
{
    public class BllOrtak
    {
        public FiyatEnt FiyatHesapla(decimal birimFiyat, double miktar, double odenenMiktar)
        {
            FiyatEnt donecekdeger = new FiyatEnt();
            decimal indirim = 0;
            // Quantities are doubles and pass through their string form to become decimals before
            // multiplying. For price 12.50, quantity 4 and paid 1, Toplam is 50, OdenenToplam is
            // 12.50 and GenelToplam is 37.50.
            decimal tutar = (birimFiyat * decimal.Parse(miktar.ToString()));
            decimal oTutar = (birimFiyat * decimal.Parse(odenenMiktar.ToString()));
            decimal gTutar = tutar - oTutar;
            donecekdeger.GenelToplam = gTutar;
            donecekdeger.Toplam = tutar;
            donecekdeger.OdenenToplam = oTutar;
            donecekdeger.OnaylanmamisIndirimliGenelToplam = donecekdeger.GenelToplam - indirim;
            donecekdeger.IndirimliGenelToplam = donecekdeger.GenelToplam - 0;
            return donecekdeger;
        }

        public FiyatEnt FiyatHesapla(List<VW_SIPARIS_DETAY> siparisDetaylari)
        {
            FiyatEnt fiyat = new FiyatEnt();
            foreach (VW_SIPARIS_DETAY sd in siparisDetaylari)
            {
                // BIRIM_FIYAT and MIKTAR are read with .Value, so a row where either is null
                // throws. An empty list returns the new FiyatEnt with nothing added to it.
                FiyatEnt satirFiyat = FiyatHesapla(sd.BIRIM_FIYAT.Value, sd.MIKTAR.Value, sd.ODENEN_MIKTAR);
                fiyat.GenelToplam += satirFiyat.GenelToplam;
                fiyat.Toplam += satirFiyat.Toplam;
                fiyat.OdenenToplam += satirFiyat.OdenenToplam;
                fiyat.OnaylanmamisIndirimliGenelToplam += satirFiyat.OnaylanmamisIndirimliGenelToplam;
                fiyat.IndirimliGenelToplam += satirFiyat.IndirimliGenelToplam;
            }
            return fiyat;
        }

        public FiyatEnt FiyatHesapla(List<VW_SIPARIS_DETAY_TEMP> siparisDetaylariTemp)
        {
            FiyatEnt fiyat = new FiyatEnt();
            foreach (VW_SIPARIS_DETAY_TEMP sd in siparisDetaylariTemp)
            {
                FiyatEnt satirFiyat = FiyatHesapla(sd.BIRIM_FIYAT.Value, sd.MIKTAR.Value, sd.ODENEN_MIKTAR);
                fiyat.GenelToplam += satirFiyat.GenelToplam;
                fiyat.Toplam += satirFiyat.Toplam;
                fiyat.OdenenToplam += satirFiyat.OdenenToplam;
                fiyat.OnaylanmamisIndirimliGenelToplam += satirFiyat.OnaylanmamisIndirimliGenelToplam;
                fiyat.IndirimliGenelToplam += satirFiyat.IndirimliGenelToplam;
            }
            return fiyat;
        }
    }
}
