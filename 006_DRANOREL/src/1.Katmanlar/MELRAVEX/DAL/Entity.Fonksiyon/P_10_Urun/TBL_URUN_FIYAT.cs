/*
 * Stores one price record as auto-properties with no logic. It holds a decimal FIYAT and
 * ONCEKI_FIYAT, three double ISKONTO values, start and end bounds as both DateTime and int fields,
 * and customer and unit references.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN_FIYAT
    {
        public int ID { get; set; }
        public string KODU { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public string ERP_ID { get; set; }
        public string ERP_ID_STOK { get; set; }
        public Nullable<decimal> FIYAT { get; set; }
        /// <summary>
        /// Setting FIYAT does not copy the old price into this property; ONCEKI_FIYAT changes only
        /// when it is assigned itself.
        /// </summary>
        public Nullable<decimal> ONCEKI_FIYAT { get; set; }
        /// <summary>
        /// These are double, unlike the decimal FIYAT, so applying one needs a cast, as in FIYAT *
        /// (decimal)ISKONTO1. If either operand is null, the lifted result is null.
        /// </summary>
        public Nullable<double> ISKONTO1 { get; set; }
        public Nullable<double> ISKONTO2 { get; set; }
        public Nullable<double> ISKONTO3 { get; set; }
        public string CARI_KODU { get; set; }
        public string CARI_GRUP_KODU { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public Nullable<short> KDV_DAHIL { get; set; }
        public Nullable<int> DOVIZ_CINS_ID { get; set; }
        public Nullable<short> ONCELIK { get; set; }
        public Nullable<short> FIYAT_TIP { get; set; }
        /// <summary>
        /// The DateTime bounds and the int BASLANGIC_ZAMANI and BITIS_ZAMANI are separate
        /// properties. Nothing keeps them consistent or checks that a start comes before its end.
        /// </summary>
        public Nullable<System.DateTime> FIYAT_BASLANGIC { get; set; }
        public Nullable<System.DateTime> FIYAT_BITIS { get; set; }
        public Nullable<int> BASLANGIC_ZAMANI { get; set; }
        public Nullable<int> BITIS_ZAMANI { get; set; }
        public Nullable<short> DIGER_BIRIMLERE_CEVIRILEBILIR { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
