/*
 * Holds one record as a flat set of properties with no methods, and the data-annotation attributes
 * describe how a mapper such as Entity Framework stores and checks it. Identity is a 22-part
 * composite key, ordered 0 to 21 by Column Order. The key includes every non-nullable value-type
 * property and many of the strings, so two rows count as the same entity only if all 22 values
 * agree. Nullable properties hold an absent value as null, and exactly one property is left out of
 * the mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ZEN_DAL;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIMLIK_KARTI
    {
        /// <summary>
        /// ID is key part 0. DatabaseGenerated None means the store does not produce this value, so
        /// an insert writes whatever the property holds, which is 0 if it was never set.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Int32? TUP_STOK_ID { get; set; }
        /// <summary>
        /// SERI_NO is outside the key, while the other three serial fields below are key parts;
        /// StringLength 500 is the longest value validation accepts.
        /// </summary>
        [StringLength(500)]
        public string SERI_NO { get; set; }
        /// <summary>
        /// Column Order fixes this member's position in the composite key; changing an Order value
        /// or removing a Key attribute changes which rows the mapper treats as the same entity.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string SERI_NO_ENT { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(500)]
        public string SERI_NO_TORSARO { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(500)]
        public string SERI_NO_URETICI { get; set; }
        public Int32? TUP_SAHIBI_ID { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(250)]
        public string EK_BARKOD { get; set; }
        public DateTime? URETIM_TARIHI { get; set; }
        public DateTime? SON_TEST_TARIHI { get; set; }
        public DateTime? GELECEK_TEST_TARIHI { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(50)]
        public string TEST_BASINCI { get; set; }
        [Key]
        [Column(Order = 7)]
        [StringLength(50)]
        public string STANDART_NO { get; set; }
        [Key]
        [Column(Order = 8)]
        [StringLength(50)]
        public string PI_KONTROL { get; set; }
        [Key]
        [Column(Order = 9)]
        [StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [Key]
        [Column(Order = 10)]
        [StringLength(50)]
        public string TUP_AGIRLIK { get; set; }
        [Key]
        [Column(Order = 11)]
        [StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [Key]
        [Column(Order = 12)]
        [StringLength(250)]
        public string ACIKLAMA { get; set; }
        [Key]
        [Column(Order = 13)]
        [StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        public Int16? HAREKET_DURUM_ID { get; set; }
        public Int16? SON_DURUM_DEPO_ID { get; set; }
        public Int32? SON_DURUM_MUSTERI_ID { get; set; }
        public Int32? URETICI_FIRMA_ID { get; set; }
        public Int16? TUP_AKTIFLIK { get; set; }
        /// <summary>
        /// Key parts of type double are matched by exact value, so 12.5 and 12.50000001 are
        /// different keys.
        /// </summary>
        [Key]
        [Column(Order = 14)]
        public double SON_VERILIS_FIYATI { get; set; }
        /// <summary>
        /// Unlike the nullable Int16 fields above, DEPOZITO_DURUMU is a plain Int16 and a key part,
        /// so it always holds a value (0 when unset) and is not store-generated.
        /// </summary>
        [Key]
        [Column(Order = 15)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int16 DEPOZITO_DURUMU { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        [Key]
        [Column(Order = 16)]
        public double TUP_SAHIBI_BORC { get; set; }
        [Key]
        [Column(Order = 17)]
        public double TUP_SAHIBI_ALACAK { get; set; }
        public Int16? TUP_STOK_AKTIF { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        /// <summary>
        /// NotMapped keeps TUP_STOK_ADI_MTP out of reads and writes against the store, so it is
        /// null after loading until code sets it; StringLength 51 still applies when the object is
        /// validated.
        /// </summary>
        [NotMapped]
        [StringLength(51)]
        public string TUP_STOK_ADI_MTP { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI2 { get; set; }
        [StringLength(201)]
        public string TUP_STOK_ADI3 { get; set; }
        [StringLength(25)]
        public string TUP_STOK_STGRPCODE { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE2 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE3 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE4 { get; set; }
        [StringLength(11)]
        public string TUP_STOK_SPECODE5 { get; set; }

        public Int32? TUP_STOK_BIRIM_SET_ID { get; set; }
        [StringLength(250)]
        public string HAREKET_DURUM_ADI { get; set; }
        public Int16? HAREKET_GIRIS_CIKIS { get; set; }
        /// <summary>
        /// With no StringLength attribute, the model puts no length cap on this string.
        /// </summary>
        public string HAREKET_SONRAKI_ASAMA_JSON { get; set; }
        [StringLength(50)]
        public string HAREKET_MODUL_KODU { get; set; }
        [StringLength(201)]
        public string SON_DURUM_MUSTERI { get; set; }
        [Key]
        [Column(Order = 18)]
        public double SON_DURUM_MUSTERI_BORC { get; set; }
        [Key]
        [Column(Order = 19)]
        public double SON_DURUM_MUSTERI_ALACAK { get; set; }
        [StringLength(17)]
        public string URETICI_FIRMA_CODE { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN2 { get; set; }
        [Key]
        [Column(Order = 20)]
        [StringLength(51)]
        public string SON_DURUM_DEPO { get; set; }

        public Int16? BARKOD_BASILDI { get; set; }
        /// <summary>
        /// MIKTAR is the last key part at Order 21, so a new key member must take an Order number
        /// that is not already used.
        /// </summary>
        [Key]
        [Column(Order = 21)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MIKTAR { get; set; }
        public Int32? PARENT_ID { get; set; }
    }
}
