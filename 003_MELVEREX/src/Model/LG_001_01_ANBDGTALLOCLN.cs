/*
 * Record that pairs a source set of references and codes (SRC/SACC prefixes) with a matching
 * destination set (DST/DACC prefixes), followed by DEBIT and CREDIT amounts. Every column except
 * LOGICALREF is nullable, and its twenty-nine string columns are length-limited by [StringLength]
 * for validation. No navigation properties tie it to other classes, so BDALLOCFCREF and the other
 * *REF integers are resolved only by whoever queries them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ANBDGTALLOCLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public Int16? STATUS { get; set; }
        /// <summary>
        /// SRCBDGTREF and DSTBDGTREF are independent nullable ints. Nothing here requires both to
        /// be set or requires them to differ.
        /// </summary>
        public int? SRCBDGTREF { get; set; }
        public int? DSTBDGTREF { get; set; }
        public int? BDALLOCFCREF { get; set; }
        public Int16? LINENO_ { get; set; }
        public int? SRCACCREF { get; set; }
        public int? SRCCRSACCREF { get; set; }
        public int? SRCCRSRACCREF { get; set; }
        /// <summary>
        /// Each of these code columns is capped at three characters, so a four-character code fails
        /// validation, while null or empty strings pass.
        /// </summary>
        [StringLength(3)]
        public string SACCCORPCODE1 { get; set; }
        [StringLength(3)]
        public string SACCCORPCODE2 { get; set; }
        [StringLength(3)]
        public string SACCCORPCODE3 { get; set; }
        [StringLength(3)]
        public string SACCCORPCODE4 { get; set; }
        [StringLength(3)]
        public string SACCFUNCCODE1 { get; set; }
        [StringLength(3)]
        public string SACCFUNCCODE2 { get; set; }
        [StringLength(3)]
        public string SACCFUNCCODE3 { get; set; }
        [StringLength(3)]
        public string SACCFUNCCODE4 { get; set; }
        [StringLength(3)]
        public string SACCFINCODE { get; set; }
        [StringLength(3)]
        public string SACCECOCODE1 { get; set; }
        [StringLength(3)]
        public string SACCECOCODE2 { get; set; }
        [StringLength(3)]
        public string SACCECOCODE3 { get; set; }
        [StringLength(3)]
        public string SACCECOCODE4 { get; set; }
        public int? DSTACCREF { get; set; }
        public int? DSTCRSACCREF { get; set; }
        public int? DSTCRSRACCREF { get; set; }
        /// <summary>
        /// The destination code block repeats the source block field for field with the same
        /// three-character limit, so a change to one side's layout needs the matching change on the
        /// other.
        /// </summary>
        [StringLength(3)]
        public string DACCCORPCODE1 { get; set; }
        [StringLength(3)]
        public string DACCCORPCODE2 { get; set; }
        [StringLength(3)]
        public string DACCCORPCODE3 { get; set; }
        [StringLength(3)]
        public string DACCCORPCODE4 { get; set; }
        [StringLength(3)]
        public string DACCFUNCCODE1 { get; set; }
        [StringLength(3)]
        public string DACCFUNCCODE2 { get; set; }
        [StringLength(3)]
        public string DACCFUNCCODE3 { get; set; }
        [StringLength(3)]
        public string DACCFUNCCODE4 { get; set; }
        [StringLength(3)]
        public string DACCFINCODE { get; set; }
        [StringLength(3)]
        public string DACCECOCODE1 { get; set; }
        [StringLength(3)]
        public string DACCECOCODE2 { get; set; }
        [StringLength(3)]
        public string DACCECOCODE3 { get; set; }
        [StringLength(3)]
        public string DACCECOCODE4 { get; set; }
        /// <summary>
        /// DEBIT and CREDIT are separate nullable doubles, so a row can carry either, both or
        /// neither. Because they are floating point, sums can show rounding, such as 0.1 + 0.2
        /// giving 0.30000000000000004.
        /// </summary>
        public double? DEBIT { get; set; }
        public double? CREDIT { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        public int? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        /// <summary>
        /// GUID is a plain string capped at 37 characters; validation checks only its length, not
        /// its format.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
