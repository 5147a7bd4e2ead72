/*
 * Represents one row with a two-part key of LOGICALREF and SON_DURUMU, ranked by Column order,
 * plus nullable amount, text and date fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CSCARD
    {
        [Key, Column(Order = 0)]
        public int LOGICALREF { get; set; }
        public Int16? TUR { get; set; }
        [StringLength(17)]
        public string TUR_ADI { get; set; }
        public Int16? DURUM { get; set; }
        /// <summary>
        /// As a key part, SON_DURUMU must not be null. Rows sharing a LOGICALREF stay distinct only
        /// when this string differs.
        /// </summary>
        [Key, Column(Order = 1)]
        [StringLength(28)]
        public string SON_DURUMU { get; set; }
        [StringLength(9)]
        public string NUMARA { get; set; }
        [StringLength(201)]
        public string MUSTERI { get; set; }
        /// <summary>
        /// TUTAR is decimal, so it keeps base-ten values such as 0.1 exactly, unlike the double
        /// amounts in the sibling classes.
        /// </summary>
        public decimal? TUTAR { get; set; }
        [StringLength(50)]
        public string VADE_T { get; set; }
        [StringLength(50)]
        public string ISLEM_T { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public DateTime? VADE_TARIHI { get; set; }
    }
}
