/*
 * Holds one record as flat properties that data-annotation attributes map to a store, with no
 * methods of its own. Only three members form the key: ID, TUP_YASAM_DONGUSU_ID and MIKTAR, in
 * that Column Order. All three are plain ints whose values come from the data rather than from the
 * store. Every other numeric, date and Guid property is nullable, so a missing value reads as null
 * instead of 0 or DateTime.MinValue. Most strings carry a length cap that validation checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ZEN_DAL;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_MUAYENE
    {
        /// <summary>
        /// The entity is identified by the triple (ID, TUP_YASAM_DONGUSU_ID, MIKTAR), so two rows
        /// with the same ID but a different value in either other part are separate entities.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// No StringLength here, so unlike most strings in this class, this one has no model-side
        /// length cap.
        /// </summary>
        public string MUAYENE_ACIKLAMA { get; set; }
        public Int16? DIS_KONTROL { get; set; }
        public Int16? IC_KONTROL { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public Int16? KUNYE_KONTROLU { get; set; }
        /// <summary>
        /// Nullable Guid: null means there is no value, which is distinct from Guid.Empty.
        /// </summary>
        public Guid? MUAYENE_GUID { get; set; }
        public Int16? MUF_KONTROLU { get; set; }
        /// <summary>
        /// The three measurement fields and TARTILAN_DARA are nullable doubles, and C# arithmetic
        /// on them gives null when any operand is null, so check HasValue before computing with
        /// them.
        /// </summary>
        public double? OLCUM_CAP1 { get; set; }
        public double? OLCUM_CAP2 { get; set; }
        public double? OLCUM_CAP3 { get; set; }
        public double? TARTILAN_DARA { get; set; }
        [StringLength(500)]
        public string TAMIR_HURDAYA_AYIRMA_NEDENI { get; set; }
        /// <summary>
        /// This is the second key part, and as with ID, DatabaseGenerated None means the caller
        /// supplies the value.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TUP_YASAM_DONGUSU_ID { get; set; }
        public Int32? STOK_HAREKET_ID { get; set; }
        public Int32? TUP_KIMLIK_KART_ID { get; set; }
        public Int16? HAREKET_TIPI { get; set; }
        public Int32? DOLUM_ISLEM_ID { get; set; }
        public DateTime? YASAM_DONGUSU_ISLEM_TARIHI { get; set; }
        public Int32? ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        [StringLength(201)]
        public string MUSTERI { get; set; }
        public Int32? MUSTERI_ID { get; set; }
        [StringLength(250)]
        public string HAREKET_ADI { get; set; }
        [StringLength(250)]
        public string DOLUM_PARTI_NO { get; set; }
        [StringLength(250)]
        public string DOLUM_SERI_NO { get; set; }
        /// <summary>
        /// TUP_SERI and the TUP_SERI_NO_* strings share the 500-character cap, and validation fails
        /// for anything longer.
        /// </summary>
        [StringLength(500)]
        public string TUP_SERI { get; set; }
        public Int32? TUP_SAHIBI_ID { get; set; }
        public Int32? TUP_STOK_ID { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_ENT { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_TORSARO { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_URETICI { get; set; }
        [StringLength(250)]
        public string TUP_EK_BARKOD { get; set; }
        public DateTime? TUP_URETIM_TARIHI { get; set; }
        public DateTime? TUP_SON_TEST_TARIHI { get; set; }
        public DateTime? TUP_GELECEK_TEST_TARIHI { get; set; }
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [StringLength(50)]
        public string TEST_BASINCI { get; set; }
        [StringLength(50)]
        public string STANDART_NO { get; set; }
        [StringLength(50)]
        public string PI_KONTROL { get; set; }
        [StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [StringLength(50)]
        public string TUP_AGIRLIK { get; set; }
        [StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [StringLength(250)]
        public string TUP_OZELLIK { get; set; }
        [StringLength(250)]
        public string ACIKLAMA { get; set; }
        [StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        public Int16? HAREKET_DURUM_ID { get; set; }
        public Int32? SON_DURUM_MUSTERI_ID { get; set; }
        public Int16? SON_DURUM_DEPO_ID { get; set; }
        /// <summary>
        /// In this class SON_VERILIS_FIYATI and DEPOZITO_DURUMU are nullable and outside the key,
        /// so either may be null.
        /// </summary>
        public double? SON_VERILIS_FIYATI { get; set; }
        public Int16? DEPOZITO_DURUMU { get; set; }
        public Int32? URETICI_FIRMA_ID { get; set; }
        [StringLength(250)]
        public string URETICI { get; set; }
        public Int32? SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID { get; set; }
        public double? SON_GIRIS_GAZ_MIKTAR { get; set; }
        [StringLength(250)]
        public string VANA_BAGLANTI { get; set; }
        public Int16? SIFIR_KULLANILMIS { get; set; }
        public Int16? BARKOD_BASILDI { get; set; }
        public Int16? TUP_AKTIF { get; set; }
        public DateTime? TUP_ISLEM_TARIHI { get; set; }
        public Int32? TUP_EKLEYEN_KULLANICI_ID { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN2 { get; set; }
        [StringLength(50)]
        public string ISLEMI_YAPAN_KULLANICI { get; set; }
        public Int32? ISLEMI_YAPAN_KULLANICI_SLSMAN_REF { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI_UNVAN { get; set; }
        [StringLength(51)]
        public string ISLEM_CIKIS_DEPO { get; set; }
        [StringLength(51)]
        public string ISLEM_HEDEF_DEPO { get; set; }
        public Int16? ISLEM_CIKIS_DEPO_NR { get; set; }
        public Int16? ISLEM_HEDEF_DEPO_NR { get; set; }
        /// <summary>
        /// MIKTAR is the third key part; it holds 0 when unset, and that 0 then takes part in
        /// matching.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MIKTAR { get; set; }
    }
}
