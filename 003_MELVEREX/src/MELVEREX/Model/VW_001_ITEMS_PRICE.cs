/*
 * Carries one row of item price data keyed by LOGICALREF alone. It has the same grouping code
 * columns as VW_001_ITEMS and four parallel price blocks, each made of a nullable double with an
 * ID, a UOM reference and a code. Nothing here computes or converts prices; the class only holds
 * values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_ITEMS_PRICE
    {
        /// <summary>
        /// This key is a single non-generated integer, so the value read from the source is the
        /// identity and the database never assigns it on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 LOGICALREF { get; set; }
        [StringLength(100)]
        public string NAME { get; set; }
        [StringLength(25)]
        public string STGRPCODE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        /// <summary>
        /// SONSATINALMA is the only price value without ID, UOM and CODE companions.
        /// </summary>
        public double? SONSATINALMA { get; set; }
        public double? SATINALMA { get; set; }
        public int? SATINALMA_ID { get; set; }
        public int? SATINALMA_UOM { get; set; }
        /// <summary>
        /// The _CODE strings in every block have no length limit, unlike the grouping codes above.
        /// </summary>
        public string SATINALMA_CODE { get; set; }
        public double? SATIS { get; set; }
        public int? SATIS_ID { get; set; }
        public int? SATIS_UOM { get; set; }
        public string SATIS_CODE { get; set; }
        public double? PERAKENDE { get; set; }
        public int? PERAKENDE_ID { get; set; }
        public int? PERAKENDE_UOM { get; set; }
        public string PERAKENDE_CODE { get; set; }
        public double? WEB { get; set; }
        public int? WEB_ID { get; set; }
        public int? WEB_UOM { get; set; }
        public string WEB_CODE { get; set; }
    }
}
