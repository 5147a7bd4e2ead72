/*
 * Maps a row keyed by ID, CARI_ID and CARI_UNVAN together, with further nullable columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_MMX_LOG
    {
        /// <summary>
        /// The key has three parts in Column Order: ID, CARI_ID, CARI_UNVAN. Because CARI_UNVAN
        /// belongs to it, changing that string on a tracked entity alters its key, which EF refuses
        /// when saving.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=0)]
        public int ID { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=1)]
        public int CARI_ID { get; set; }
        [Key]
        [Column(Order=2)]
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        [StringLength(50)]
        public string PERSONEL { get; set; }
        [StringLength(51)]
        public string STOK_ADI { get; set; }
        public Nullable<double> FIYAT { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        [StringLength(51)]
        public string BIRIM_ADI { get; set; }
    }
}
