// Stand-in for the TCMB exchange-rate feed (today.xml), read by MRC_SERVIS.DovizKuruGuncelle through
// DataSet.ReadXml(url): table 1 (Currency) row by row, column 4 (ForexSelling). It serves the rates it is given, in the
// order given, as the feed's XML: <Tarih_Date Tarih Date Bulten_No><Currency CrossOrder Kod CurrencyCode><Unit/><Isim/>
// <CurrencyName/><ForexBuying/><ForexSelling/><BanknoteBuying/><BanknoteSelling/></Currency>...
// Address: http://127.0.0.1:8086/kurlar/today.xml (404 until rates are given).
// Seeding: POST /_stub/rates {"Date":"yyyy-MM-dd" (optional, today), "Currencies":[{"Kod","Isim","CurrencyName","Unit",
// "ForexBuying","ForexSelling","BanknoteBuying","BanknoteSelling"}]} (or the array alone). DovizKuruGuncelle reads rows
// 0 USD, 3 EUR, 4 GBP, 5 CHF, 6 SEK, 10 SAR, 11 JPY, 14 RUB, 16 CNY, so a feed for it lists at least 17 currencies.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    class ExchangeRateFeed : HttpStandIn
    {
        class Rate
        {
            public string Kod, Isim, CurrencyName;
            public int Unit;
            public decimal? ForexBuying, ForexSelling, BanknoteBuying, BanknoteSelling;
        }

        List<Rate> rates;
        DateTime date;
        int bulletin;

        public ExchangeRateFeed(int port) : base(port) { }
        public override string Name => "ExchangeRates";
        public override string Address => "http://127.0.0.1:" + Port + "/kurlar/today.xml";

        protected override Reply Handle(Request req)
        {
            switch (req.Method + " " + req.Path)
            {
                case "GET /kurlar/today.xml":
                    if (rates == null) throw new StandInError(404, "No rates have been given yet");
                    return Reply.Xml(Feed());

                case "POST /_stub/rates":
                {
                    var j = req.Json();
                    var list = j as JArray ?? j["Currencies"] as JArray ?? throw new StandInError(400, "Currencies is missing");
                    var given = list.Select(c => new Rate
                    {
                        Kod = (string)c["Kod"] ?? throw new StandInError(400, "A currency has no Kod"),
                        Isim = (string)c["Isim"] ?? "",
                        CurrencyName = (string)c["CurrencyName"] ?? "",
                        Unit = (int?)c["Unit"] ?? 1,
                        ForexBuying = (decimal?)c["ForexBuying"],
                        ForexSelling = (decimal?)c["ForexSelling"],
                        BanknoteBuying = (decimal?)c["BanknoteBuying"],
                        BanknoteSelling = (decimal?)c["BanknoteSelling"],
                    }).ToList();
                    if (given.Any(r => r.ForexSelling == null)) throw new StandInError(400, "Every currency needs its ForexSelling rate");
                    rates = given;
                    date = j is JObject o && o["Date"] != null ? DateTime.ParseExact((string)o["Date"], "yyyy-MM-dd", CultureInfo.InvariantCulture) : DateTime.Today;
                    bulletin++;
                    return Reply.Json(new JObject { ["currencies"] = rates.Count, ["address"] = Address });
                }

                case "POST /_stub/reset":
                    rates = null;
                    return Reply.Json(new JObject { ["reset"] = true });
            }
            throw NotFound(req);
        }

        string Feed()
        {
            var inv = CultureInfo.InvariantCulture;
            string N(decimal? v) => v?.ToString(inv) ?? "";
            // Unlike the TCMB today.xml, each Currency here has no CrossRateUSD or CrossRateOther
            // element after BanknoteSelling, and a rate that was not given is written as an empty
            // element.
            var root = new XElement("Tarih_Date",
                new XAttribute("Tarih", date.ToString("dd.MM.yyyy", inv)),
                new XAttribute("Date", date.ToString("MM/dd/yyyy", inv)),
                new XAttribute("Bulten_No", date.Year + "/" + bulletin),
                rates.Select((r, i) => new XElement("Currency",
                    new XAttribute("CrossOrder", i), new XAttribute("Kod", r.Kod), new XAttribute("CurrencyCode", r.Kod),
                    new XElement("Unit", r.Unit),
                    new XElement("Isim", r.Isim),
                    new XElement("CurrencyName", r.CurrencyName),
                    new XElement("ForexBuying", N(r.ForexBuying)),
                    new XElement("ForexSelling", N(r.ForexSelling)),
                    new XElement("BanknoteBuying", N(r.BanknoteBuying)),
                    new XElement("BanknoteSelling", N(r.BanknoteSelling)))));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
