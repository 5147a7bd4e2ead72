/*
 * Entity Framework entity with an integer key, a 25-character code, three optional small-integer
 * columns and five optional double-precision rate columns.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_GTIP_CODE
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        public System.Int16? LEVEL_ { get; set; }
        public System.Int16? CODEEMPTY { get; set; }
        public System.Int16? SELECTABLE { get; set; }
        /// <summary>
        /// The rates are doubles, so stored values carry binary floating-point rounding, and null
        /// means that column has no value.
        /// </summary>
        public System.Double? TAXRATE1 { get; set; }
        public System.Double? TAXRATE2 { get; set; }
        public System.Double? TAXRATE3 { get; set; }
        public System.Double? TAXRATE4 { get; set; }
        public System.Double? TAXRATE5 { get; set; }


    }

}
