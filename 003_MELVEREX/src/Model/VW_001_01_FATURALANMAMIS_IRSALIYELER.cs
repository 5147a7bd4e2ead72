/*
 * Maps a single-keyed row for Entity Framework 6 whose other columns are all nullable or
 * length-limited.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_01_FATURALANMAMIS_IRSALIYELER
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means EF expects the caller to set LOGICALREF on insert
        /// rather than reading a store-generated value back.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        /// <summary>
        /// NETTOTAL is a nullable double, so null stays distinct from 0.
        /// </summary>
        public Nullable<double> NETTOTAL { get; set; }
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        [StringLength(17)]
        public string CARI_KODU { get; set; }
    }
}
