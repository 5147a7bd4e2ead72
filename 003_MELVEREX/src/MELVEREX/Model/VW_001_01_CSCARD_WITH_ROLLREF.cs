/*
 * Holds one row keyed by a LOGICALREF the database does not generate, with text fields, two
 * nullable dates, a double AMOUNT and a nullable ROLLREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CSCARD_WITH_ROLLREF
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        [StringLength(15)]
        public string TURU { get; set; }
        [StringLength(201)]
        public string OWING { get; set; }
        [StringLength(28)]
        public string DURUM { get; set; }
        [StringLength(9)]
        public string PORTFOYNO { get; set; }
        [StringLength(31)]
        public string NEWSERINO { get; set; }
        public DateTime? DUEDATE { get; set; }
        public DateTime? SETDATE { get; set; }
        public double? AMOUNT { get; set; }
        /// <summary>
        /// ROLLREF is a plain nullable integer, so no related record loads with it.
        /// </summary>
        public int? ROLLREF { get; set; }
    }
}
