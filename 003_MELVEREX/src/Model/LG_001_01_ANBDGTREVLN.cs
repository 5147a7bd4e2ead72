/*
 * Record with one set of account references and thirteen three-character codes, followed by DEBIT,
 * CREDIT and a 31-character LINEEXP. The code columns are the same as one side of
 * LG_001_01_ANBDGTALLOCLN, without the S or D prefix. Apart from LOGICALREF, every column is
 * nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ANBDGTREVLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public Int16? STATUS { get; set; }
        public int? BDGTREF { get; set; }
        public int? BDALLOCFCREF { get; set; }
        /// <summary>
        /// BDGTREF, BDALLOCFCREF and BDREVFCREF are plain nullable ints with no foreign-key
        /// attribute, so nothing in this class checks that the rows they name exist.
        /// </summary>
        public int? BDREVFCREF { get; set; }
        public Int16? LINENO_ { get; set; }
        public int? ACCREF { get; set; }
        public int? CRSACCREF { get; set; }
        public int? CRSRACCREF { get; set; }
        [StringLength(3)]
        public string ACCCORPCODE1 { get; set; }
        [StringLength(3)]
        public string ACCCORPCODE2 { get; set; }
        [StringLength(3)]
        public string ACCCORPCODE3 { get; set; }
        [StringLength(3)]
        public string ACCCORPCODE4 { get; set; }
        [StringLength(3)]
        public string ACCFUNCCODE1 { get; set; }
        [StringLength(3)]
        public string ACCFUNCCODE2 { get; set; }
        [StringLength(3)]
        public string ACCFUNCCODE3 { get; set; }
        [StringLength(3)]
        public string ACCFUNCCODE4 { get; set; }
        [StringLength(3)]
        public string ACCFINCODE { get; set; }
        [StringLength(3)]
        public string ACCECOCODE1 { get; set; }
        [StringLength(3)]
        public string ACCECOCODE2 { get; set; }
        [StringLength(3)]
        public string ACCECOCODE3 { get; set; }
        [StringLength(3)]
        public string ACCECOCODE4 { get; set; }
        /// <summary>
        /// Because both amounts are nullable, code that totals them must decide how to treat null.
        /// For example, DEBIT null minus CREDIT 50 yields null under C# lifted arithmetic, not -50.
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
    }
}
