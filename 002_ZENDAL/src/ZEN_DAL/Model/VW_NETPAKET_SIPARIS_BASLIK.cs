/*
 * Holds one row with no logic. TOPLAM_FIYAT is a nullable decimal, exact in base ten, and
 * KULLANICI_ID and FIRMA_SIPARIS_ID are nullable ints. FIRMA_SERVIS_ADRESI is a string, as in
 * VW_CARIKART_HIZMET_NOKTASI.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_NETPAKET_SIPARIS_BASLIK
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public string FIRMA_UNVAN { get; set; }
        public Nullable<int> FIRMA_SIPARIS_ID { get; set; }
        public Nullable<System.DateTime> SIPARIS_TARIHI { get; set; }
        public string FIRMA_SERVIS_ADRESI { get; set; }
        public Nullable<decimal> TOPLAM_FIYAT { get; set; }
        public string ADRES_TANIMI { get; set; }
        public string FIRMA_LOGO { get; set; }
    }
}
