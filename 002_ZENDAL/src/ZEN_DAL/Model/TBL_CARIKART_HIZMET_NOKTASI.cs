/*
 * A service point of an account and a license: name, place id, a minimum amount with a currency
 * code, and a minimum and maximum service time. The time unit comes from the short
 * SERVIS_SURESI_ZAMAN_BICIMI, and every value but ID may be null.
 */
using System;

namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_HIZMET_NOKTASI
    {
        public int ID { get; set; }
        public Nullable<int> CARI_KART_ID { get; set; }
        public Nullable<int> LISANS_ID { get; set; }
        public string HIZMET_NOKTASI_ADI { get; set; }
        public Nullable<int> YER_ID { get; set; }
        public Nullable<decimal> MIN_TUTAR { get; set; }
        public Nullable<int> MIN_TUTAR_DOVIZ_TURU { get; set; }
        public Nullable<double> SERVIS_SURESI_MAX { get; set; }
        public Nullable<double> SERVIS_SURESI_MIN { get; set; }
        public Nullable<short> SERVIS_SURESI_ZAMAN_BICIMI { get; set; }
    }
}
