/*
 * Holds one record as plain auto-properties with no behaviour, so data goes in and out only
 * through getters and setters. Every column except ID is nullable, so an unset value reads back as
 * null rather than 0 or a default date, and readers must check HasValue first. The StringLength
 * attributes give upper bounds that Entity Framework uses for column size and checks when it
 * validates before saving. The many short and double columns hold codes and amounts whose meaning
 * is fixed only by the code that reads and writes them.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// ID is the only non-nullable property. Under the Entity Framework convention, a property
        /// named ID becomes the key, and a single int key is assumed to be generated by the store
        /// on insert.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// PARENT_ID, TUP_STOK_ID and DONUSUM_TUP_STOK_ID are bare nullable ints with no navigation
        /// property or foreign-key attribute, so any link they make to other rows is kept only by
        /// calling code.
        /// </summary>
        public Nullable<int> PARENT_ID { get; set; }
        public Nullable<int> TUP_STOK_ID { get; set; }
        public Nullable<int> DONUSUM_TUP_STOK_ID { get; set; }
        /// <summary>
        /// Each of the six SERI_NO columns is limited to 500 characters. With Entity Framework's
        /// default validation, a longer string makes SaveChanges fail instead of being cut short.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_ENT { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_TORSARO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO_URETICI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO2 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string SERI_NO3 { get; set; }
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string EK_BARKOD { get; set; }
        /// <summary>
        /// All three dates may be null. A lifted comparison such as SON_TEST_TARIHI &lt;
        /// GELECEK_TEST_TARIHI yields false when either side is null, so null has to be handled
        /// before comparing.
        /// </summary>
        public Nullable<System.DateTime> URETIM_TARIHI { get; set; }
        public Nullable<System.DateTime> SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> GELECEK_TEST_TARIHI { get; set; }
        /// <summary>
        /// The eight columns from ISLETME_BASINCI through TUP_SU_HACMI are strings of at most 50
        /// characters, not numbers. The type accepts any text, so arithmetic on them needs an
        /// explicit parse that can fail.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TEST_BASINCI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string STANDART_NO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string PI_KONTROL { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_AGIRLIK { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_AGIRLIK_DOLU { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        /// <summary>
        /// Some related records are referenced by Guid and others by int, and URETICI_FIRMA_ID and
        /// URETICI_FIRMA_GUID sit side by side with nothing here keeping them in step.
        /// </summary>
        public Nullable<System.Guid> ITHALATCI_GUID { get; set; }
        public Nullable<System.Guid> TESCIL_EDEN_TESIS_GUID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string TUP_OZELLIK { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string ACIKLAMA { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS_MERSIS_NO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        /// <summary>
        /// These nullable shorts hold codes or flags as plain numbers with no enum or range check,
        /// so the allowed values come only from the code that writes them.
        /// </summary>
        public Nullable<short> HAREKET_DURUM_ID { get; set; }
        public Nullable<int> SON_DURUM_MUSTERI_ID { get; set; }
        public Nullable<short> SON_DURUM_DEPO_ID { get; set; }
        /// <summary>
        /// Amounts such as SON_VERILIS_FIYATI and SON_GIRIS_GAZ_MIKTAR are double, so a value like
        /// 0.1 is stored only approximately and sums can show small rounding differences.
        /// </summary>
        public Nullable<double> SON_VERILIS_FIYATI { get; set; }
        public Nullable<short> DEPOZITO_DURUMU { get; set; }
        public Nullable<int> URETICI_FIRMA_ID { get; set; }
        public Nullable<System.Guid> URETICI_FIRMA_GUID { get; set; }
        public Nullable<short> TUP_UYGUNLUK { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string URETICI { get; set; }
        public Nullable<int> SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID { get; set; }
        public Nullable<double> SON_GIRIS_GAZ_MIKTAR { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string VANA_BAGLANTI { get; set; }
        public Nullable<short> SIFIR_KULLANILMIS { get; set; }
        public Nullable<short> BARKOD_BASILDI { get; set; }
        public Nullable<short> TORSARO_AKTIF { get; set; }
        public Nullable<short> TORSARO_GONDERILDI { get; set; }
        public Nullable<System.DateTime> TORSARO_GONDERIM_TARIHI { get; set; }
        public Nullable<short> SANAL_TUP { get; set; }
        public Nullable<short> DEGISIM_TUPU { get; set; }
        public Nullable<int> DEGISIM_FIRMA_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        /// <summary>
        /// OZEL_ALAN1 to OZEL_ALAN5 follow a fixed mix of types: two strings of up to 500
        /// characters, a short, a date and a double. ZEN_TUP_MUAYENE and ZEN_TUP_YASAM_DONGUSU use
        /// the same shape.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN2 { get; set; }
        public Nullable<short> OZEL_ALAN3 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN4 { get; set; }
        public Nullable<double> OZEL_ALAN5 { get; set; }
    
    }
}
