/*
 * Maps a row keyed by a caller-supplied LOGICALREF, with nullable reference ints and
 * length-limited name and code strings.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_URUN_OZELLIKLERI
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ITEMREF, CHARCODEREF and CHARVALREF are nullable ints with no navigation properties, so
        /// EF loads no related entity through them.
        /// </summary>
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> CHARCODEREF { get; set; }
        public Nullable<int> CHARVALREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        [StringLength(51)]
        public string STOK_ADI { get; set; }
        [StringLength(51)]
        public string OZELLIK_ADI { get; set; }
        [StringLength(25)]
        public string OZELLIK_CODE { get; set; }
        [StringLength(25)]
        public string OZELLIK_DETAY_KOD { get; set; }
        [StringLength(51)]
        public string OZELLIK_DETAY_ADI { get; set; }
    }
}
