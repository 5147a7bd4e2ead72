/*
 * Maps a row keyed by ID together with SON_DURUM, holding text, a nullable date, LAT/LNG doubles
 * and CARI_ address columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_MMX_001_ZIYARET
    {
        /// <summary>
        /// Because SON_DURUM is a key part, the same ID can appear once per SON_DURUM value, and
        /// Find takes ID then SON_DURUM. A tracked entity's SON_DURUM cannot be changed and saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=0)]
        public int ID { get; set; }
        [StringLength(250)]
        public string BASLIK { get; set; }
        /// <summary>
        /// ICERIK has no [StringLength], so EF6 applies no length limit or length validation to it.
        /// </summary>
        public string ICERIK { get; set; }
        [StringLength(250)]
        public string GORUSULEN_YETKILI { get; set; }
        [StringLength(150)]
        public string GORUSULEN_YETKILI_GSM { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<int> TUR_ID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> MMX_CLIENT_ID { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        [StringLength(201)]
        public string CARI_ADRES1 { get; set; }
        [StringLength(201)]
        public string CARI_ADRES2 { get; set; }
        [StringLength(21)]
        public string CARI_SEHIR { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=1)]
        public int SON_DURUM { get; set; }
    }
}
