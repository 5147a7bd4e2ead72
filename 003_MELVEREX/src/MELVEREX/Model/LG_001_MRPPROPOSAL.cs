/*
 * Holds one proposal row with a type and date, item and unit references, and AMOUNT and
 * PEGGEDAMOUNT. It also carries BOM and revision references, PARENTPROPREF and a
 * SOURCETYPE/SOURCEREF pair. Nothing checks that PARENTPROPREF matches an existing LOGICALREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPPROPOSAL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? PROPOSALTYPE { get; set; }
        public DateTime? PROPOSALDATE { get; set; }
        public int? ITEMREF { get; set; }
        public int? UNITREF { get; set; }
        public double? AMOUNT { get; set; }
        public int? CLREF { get; set; }
        public int? BOMREF { get; set; }
        public int? REVREF { get; set; }
        /// <summary>
        /// PEGGEDAMOUNT and AMOUNT are separate nullable doubles; the class does not keep
        /// PEGGEDAMOUNT at or below AMOUNT.
        /// </summary>
        public double? PEGGEDAMOUNT { get; set; }
        public int? PARENTPROPREF { get; set; }
        public short? SOURCETYPE { get; set; }
        public int? SOURCEREF { get; set; }
        public short? MOVEDTODEMAND { get; set; }
        public int? VARIANTREF { get; set; }
    }
}
