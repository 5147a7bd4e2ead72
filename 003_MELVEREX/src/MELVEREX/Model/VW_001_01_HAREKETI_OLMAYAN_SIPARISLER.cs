/*
 * Maps a small row: an integer key, a FICHENO of up to 17 characters and two nullable integers.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class VW_001_01_HAREKETI_OLMAYAN_SIPARISLER
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, EF convention treats this single integer key as
        /// store-generated on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        public int? SALESMANREF { get; set; }
        public int? DETAIL_COUNT { get; set; }
    }
}
