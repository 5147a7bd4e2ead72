/*
 * Holds one record as flat properties mapped by data-annotation attributes, with no behavior of
 * its own. Identity is an eight-part composite key: ID, then seven strings ordered 1 to 7 and
 * ending with HEDEF_DEPO and KAYNAK_DEPO. Changing any of those eight values makes the object a
 * different entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ZEN_DAL;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_TORSARO_HAREKETLER
    {
        /// <summary>
        /// ID is not store-generated, so the caller or the data must supply it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [StringLength(500)]
        public string SERI_NO { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string SERI_NO_URETICI { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(250)]
        public string EK_BARKOD { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        public DateTime? SON_TEST_TARIHI { get; set; }
        public DateTime? GELECEK_TEST_TARIHI { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        public Int16? TUP_STOK_AKTIF { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        public DateTime? URETIM_TARIHI { get; set; }
        /// <summary>
        /// TORSARO_GONDERILDI is a nullable Int16, so readers can see null, 0 or another number.
        /// </summary>
        public Int16? TORSARO_GONDERILDI { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(51)]
        public string HEDEF_DEPO { get; set; }
        [Key]
        [Column(Order = 7)]
        [StringLength(51)]
        public string KAYNAK_DEPO { get; set; }
        /// <summary>
        /// The four Guid properties are nullable, and null, not Guid.Empty, marks an absent value.
        /// </summary>
        public Guid? AKSIYON_ID { get; set; }
        [StringLength(50)]
        public string AKSIYON_TIPI { get; set; }
        public DateTime? AKSIYON_ZAMANI { get; set; }
        public DateTime? BEYAN_ZAMANI { get; set; }
        /// <summary>
        /// DOLUM_BASINCI is decimal rather than double, so it holds base-10 values such as 0.1
        /// exactly.
        /// </summary>
        public Decimal? DOLUM_BASINCI { get; set; }
        public Guid? GAZ_ID { get; set; }
        [StringLength(50)]
        public string TCKVNO { get; set; }
        public Guid? TESIS_ID { get; set; }
        public Guid? TUP_ID { get; set; }
    }
}
