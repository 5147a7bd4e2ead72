/*
 * Maps a row keyed by ID alone, with nullable references, MIN_MIKTAR/MAX_MIKTAR decimals, dates
 * and CARI_ text columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_SOZLESME_DETAY
    {
        /// <summary>
        /// There is no [Key]; EF6 takes ID as the key by naming convention, and the caller supplies
        /// it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// SOZLESME_ID is a plain nullable int with no navigation property or foreign-key
        /// attribute, so the model enforces no link to another row.
        /// </summary>
        public Nullable<int> SOZLESME_ID { get; set; }
        public Nullable<int> TUR_ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        /// <summary>
        /// MIN_MIKTAR and MAX_MIKTAR are independent nullable decimals. Either may be null, and the
        /// class does not check that MIN_MIKTAR is at most MAX_MIKTAR.
        /// </summary>
        public Nullable<decimal> MIN_MIKTAR { get; set; }
        public Nullable<decimal> MAX_MIKTAR { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        [StringLength(250)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<int> OZEL_ALAN_2 { get; set; }
        [StringLength(250)]
        public string SOZLESME_BASLIK { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        [StringLength(17)]
        public string CARI_KOD { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        [StringLength(51)]
        public string URUN_HIZMET_ADI { get; set; }
    }
}
