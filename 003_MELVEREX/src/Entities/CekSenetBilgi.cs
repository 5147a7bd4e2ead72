/*
 * A plain holder of a DateTime, a short and seven strings with no logic. Until set, the strings
 * are null and vadeTarihi is DateTime.MinValue, because DateTime is a non-nullable struct.
 */
using System;

namespace MELVEREX.Entities
{
    public class CekSenetBilgi
    {
        public DateTime vadeTarihi { get; set; }
        public string seriNo { get; set; }
        public string borclu { get; set; }
        public short ciro { get; set; }
        public string cekBankaAdi { get; set; }
        public string cekBankaSube { get; set; }
        public string cekHesapNO { get; set; }
        public string cekIBAN { get; set; }
        public string muhabirSube { get; set; }
    }
}
