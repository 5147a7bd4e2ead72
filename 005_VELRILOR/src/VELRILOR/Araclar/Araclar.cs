/*
 * Stateless helpers for screens: error tracing, Turkish money text, elapsed-time text measured
 * from DateTime.Now, and per-region table counts read through BLL_MASA on each call.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using VELRILOR.Business;

namespace VELRILOR.Araclar
{
    public class HataYazdirma
    {
        public void hataYaz(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }
    }

    public class ParaFormati
    {
        public string formatMoney(decimal tutar)
        {
            // With tr-TR, N2 groups thousands with dots and puts two decimals after a comma, so
            // 1234.5 gives 1.234,50.
            return tutar.ToString("N2", new CultureInfo("tr-TR"));
        }
    }

    public static class TarihSaatYardimcisi
    {
        // The time since the given moment, as "2 sa 5 dk".
        public static string HosGorunumluTarihSaat(DateTime tarih)
        {
            TimeSpan gecen = DateTime.Now - tarih;
            if (gecen.TotalMinutes < 1) return "0 dk";
            if (gecen.TotalHours < 1) return gecen.Minutes + " dk";
            if (gecen.TotalDays < 1) return gecen.Hours + " sa " + gecen.Minutes + " dk";
            // From one day on the minutes drop out: 26 h 30 min gives TotalDays 1.1, cast to 1,
            // and Hours 2, so "1 gün 2 sa".
            return (int)gecen.TotalDays + " gün " + gecen.Hours + " sa";
        }
    }

    public static class DakikaFarkiBul
    {
        public static string DakikaFarkiHesapla(DateTime tarih)
        {
            // The cast truncates toward zero, so 90 seconds gives 1, and a future moment gives a
            // negative count.
            return ((int)(DateTime.Now - tarih).TotalMinutes).ToString();
        }
    }

    public static class BolgeListeAraci
    {
        public static string MasaSayisiYardimcisi(int bolgeID)
        {
            return new BLL_MASA().GetAll(a => a.BOLGE_ID == bolgeID).Count.ToString();
        }

        // Occupied tables: TBL_MASA.DURUM_ID 3.
        public static string DoluMasaSayisiYardimcisi(int bolgeID)
        {
            return new BLL_MASA().GetAll(a => a.BOLGE_ID == bolgeID && a.DURUM_ID == 3).Count.ToString();
        }
    }
}
