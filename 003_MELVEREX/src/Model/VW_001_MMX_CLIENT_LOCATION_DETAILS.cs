/*
 * Maps a row with two coordinate pairs, ISLEM_ENLEM/ISLEM_BOYLAM and CARI_ENLEM/CARI_BOYLAM, plus
 * descriptive text, keyed on ID together with MESAFE_KM.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_MMX_CLIENT_LOCATION_DETAILS
    {
        /// <summary>
        /// The key is composite, with ID at order 0 supplied by the caller and MESAFE_KM at order
        /// 1. Two rows with the same ID but different MESAFE_KM therefore count as different
        /// entities.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=0)]
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        /// <summary>
        /// These readings are nullable doubles, so a missing value is null rather than 0 and
        /// arithmetic needs HasValue or ?? first.
        /// </summary>
        public Nullable<double> ISLEM_ENLEM { get; set; }
        public Nullable<double> ISLEM_BOYLAM { get; set; }
        public Nullable<double> ISLEM_RAKIM { get; set; }
        public Nullable<double> ISLEM_DOGRULUK { get; set; }
        public Nullable<double> ISLEM_RAKIM_DOGRULUK { get; set; }
        public Nullable<double> ISLEM_HIZ { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<double> ISLEM_BASLIK { get; set; }
        public Nullable<int> ISLEM_KONUM_TURU_ID { get; set; }
        public Nullable<double> ISLEM_ZAMAN_DAMGASI { get; set; }
        public Nullable<int> ISLEM_KAYNAK_REF { get; set; }
        [StringLength(50)]
        public string ISLEM_BELGE_NO { get; set; }
        [StringLength(1000)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
        [StringLength(250)]
        public string ISLEM_KONUM_TURU { get; set; }
        [StringLength(50)]
        public string KONUM_TURU_CSS { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        public Nullable<double> CARI_ENLEM { get; set; }
        public Nullable<double> CARI_BOYLAM { get; set; }
        [StringLength(51)]
        public string CARI_TEL1 { get; set; }
        [StringLength(51)]
        public string CARI_TEL2 { get; set; }
        [StringLength(201)]
        public string CARI_ADRES1 { get; set; }
        [StringLength(201)]
        public string CARI_ADRES2 { get; set; }
        /// <summary>
        /// A double in the key is matched by exact equality, so a lookup must pass the identical
        /// value. A recomputed 1.2 that comes out as 1.2000000000000002 will not match.
        /// </summary>
        [Key]
        [Column(Order=1)]
        public double MESAFE_KM { get; set; }
    }
}
