/*
 * Holds one combination of the grouping code and the five special codes, identified by a 64-bit
 * ID. The lengths match the same columns in VW_001_ITEMS, so values from one fit the other.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_ITEMS_SPECODE
    {
        /// <summary>
        /// There is no Key attribute here. The name ID makes this property the key by Entity
        /// Framework convention, and DatabaseGenerated None stops it being treated as
        /// store-generated.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int64 ID { get; set; }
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
    }
}
