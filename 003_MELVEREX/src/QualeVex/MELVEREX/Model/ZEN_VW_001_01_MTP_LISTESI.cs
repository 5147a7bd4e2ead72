/*
 * Repeats many properties of ZEN_TUP_KIMLIK_KARTI under the same names and lengths, and adds name,
 * code, balance and quantity columns. Entity Framework identifies each row by a composite key of
 * 22 properties, ordered 0 to 21 by Column attributes, rather than by ID alone. Within a context,
 * rows whose 22 key values all match are treated as one entity, and a difference in any of them
 * makes a separate entity. The numeric key parts are non-nullable double, short and int, while the
 * numbers outside the key stay nullable.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_VW_001_01_MTP_LISTESI
    {
        /// <summary>
        /// ID is key part 0. DatabaseGeneratedOption.None tells Entity Framework that the value
        /// comes with the row and is not created by the store, so it is kept as given.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// Properties without a Key attribute, such as TUP_STOK_ID, stay nullable and play no part
        /// in telling rows apart.
        /// </summary>
        public Nullable<int> TUP_STOK_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_MTP { get; set; }
        /// <summary>
        /// The Key strings, starting with SERI_NO_ENT at Order 1, form part of the identity.
        /// Changing any of them on a tracked entity changes its key, which Entity Framework
        /// rejects.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=1)]
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_ENT { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=2)]
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_TORSARO { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=3)]
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_URETICI { get; set; }
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=4)]
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string EK_BARKOD { get; set; }
        public Nullable<System.DateTime> URETIM_TARIHI { get; set; }
        public Nullable<System.DateTime> SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> GELECEK_TEST_TARIHI { get; set; }
        /// <summary>
        /// Even measurement and free-text strings, from ISLETME_BASINCI through
        /// SON_TEST_YAPAN_KURULUS, are key parts. Two rows that differ only in ACIKLAMA are
        /// therefore separate entities.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=5)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=6)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TEST_BASINCI { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=7)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string STANDART_NO { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=8)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string PI_KONTROL { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=9)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=10)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_AGIRLIK { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=11)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=12)]
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string ACIKLAMA { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=13)]
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        /// <summary>
        /// These ids sit outside the key while SON_DURUM_DEPO, the text column at Order 20, is
        /// inside it. So two rows with the same SON_DURUM_DEPO_ID but different SON_DURUM_DEPO text
        /// are distinct entities.
        /// </summary>
        public Nullable<short> HAREKET_DURUM_ID { get; set; }
        public Nullable<short> SON_DURUM_DEPO_ID { get; set; }
        public Nullable<int> SON_DURUM_MUSTERI_ID { get; set; }
        public Nullable<int> URETICI_FIRMA_ID { get; set; }
        public Nullable<short> TUP_AKTIFLIK { get; set; }
        /// <summary>
        /// SON_VERILIS_FIYATI is nullable in ZEN_TUP_KIMLIK_KARTI but a required double here as key
        /// part 14. Key matching compares doubles exactly, so 0.1 + 0.2 and 0.3 count as different
        /// values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=14)]
        public double SON_VERILIS_FIYATI { get; set; }
        /// <summary>
        /// DEPOZITO_DURUMU, key part 15, is a non-nullable short with DatabaseGeneratedOption.None,
        /// so its value is taken from the row as supplied.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=15)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public short DEPOZITO_DURUMU { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        /// <summary>
        /// TUP_SAHIBI_BORC and TUP_SAHIBI_ALACAK are key parts 16 and 17, so a change in either
        /// balance between two reads gives the same row a different key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=16)]
        public double TUP_SAHIBI_BORC { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=17)]
        public double TUP_SAHIBI_ALACAK { get; set; }
        public Nullable<short> TUP_STOK_AKTIF { get; set; }
        /// <summary>
        /// The TUP_STOK_ text columns have limits of 51, 201, 25 and 11 characters, checked on
        /// validation; none of them is a key part.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string TUP_STOK_ADI_MTP { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string TUP_STOK_ADI2 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string TUP_STOK_ADI3 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string TUP_STOK_STGRPCODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string TUP_STOK_SPECODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string TUP_STOK_SPECODE2 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string TUP_STOK_SPECODE3 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string TUP_STOK_SPECODE4 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string TUP_STOK_SPECODE5 { get; set; }
        public Nullable<int> TUP_STOK_BIRIM_SET_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string HAREKET_DURUM_ADI { get; set; }
        public Nullable<short> HAREKET_GIRIS_CIKIS { get; set; }
        /// <summary>
        /// HAREKET_SONRAKI_ASAMA_JSON is a plain string with no declared length, and nothing here
        /// reads its contents.
        /// </summary>
        public string HAREKET_SONRAKI_ASAMA_JSON { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string HAREKET_MODUL_KODU { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string SON_DURUM_MUSTERI { get; set; }
        /// <summary>
        /// SON_DURUM_MUSTERI_BORC and SON_DURUM_MUSTERI_ALACAK are key parts 18 and 19 and follow
        /// the same exact-match rule as the owner balances above.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=18)]
        public double SON_DURUM_MUSTERI_BORC { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=19)]
        public double SON_DURUM_MUSTERI_ALACAK { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string URETICI_FIRMA_CODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string URETICI_FIRMA_UNVAN2 { get; set; }
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=20)]
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string SON_DURUM_DEPO { get; set; }
        public Nullable<short> BARKOD_BASILDI { get; set; }
        /// <summary>
        /// MIKTAR is the last key part, Order 21. Entity Framework builds the composite key in
        /// Order sequence, and a Key property without an Order makes model building fail.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order=21)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int MIKTAR { get; set; }
        /// <summary>
        /// PARENT_ID is nullable and, like the other plain ids, sits outside the key.
        /// </summary>
        public Nullable<int> PARENT_ID { get; set; }
    }
}
