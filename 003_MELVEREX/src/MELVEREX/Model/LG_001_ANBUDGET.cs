/*
 * Holds one keyed header row with codes, status and type shorts, period and revision references,
 * ten numbered reference slots, debit and credit totals and created and modified parts, all as
 * plain properties. The class computes nothing, so TOTALDEBIT and TOTALCREDIT are stored values
 * and are not sums of any lines.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ANBUDGET
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> BDGTTYPE { get; set; }
        public Nullable<int> BDGTPRDREF { get; set; }
        public Nullable<int> BDGTREVFCREF { get; set; }
        public Nullable<short> BDGTREVNO { get; set; }
        public Nullable<int> PARBDGTREF { get; set; }
        /// <summary>
        /// LOWLEVELCODES1 to LOWLEVELCODES10 are ten separate nullable ints rather than a
        /// collection, so code that handles them must name each property.
        /// </summary>
        public Nullable<int> LOWLEVELCODES1 { get; set; }
        public Nullable<int> LOWLEVELCODES2 { get; set; }
        public Nullable<int> LOWLEVELCODES3 { get; set; }
        public Nullable<int> LOWLEVELCODES4 { get; set; }
        public Nullable<int> LOWLEVELCODES5 { get; set; }
        public Nullable<int> LOWLEVELCODES6 { get; set; }
        public Nullable<int> LOWLEVELCODES7 { get; set; }
        public Nullable<int> LOWLEVELCODES8 { get; set; }
        public Nullable<int> LOWLEVELCODES9 { get; set; }
        public Nullable<int> LOWLEVELCODES10 { get; set; }
        /// <summary>
        /// The totals are doubles, so after arithmetic an exact equality comparison between them
        /// can fail because of binary rounding.
        /// </summary>
        public Nullable<double> TOTALDEBIT { get; set; }
        public Nullable<double> TOTALCREDIT { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        /// <summary>
        /// SITEID is a nullable int here, while several other classes in these files declare it as
        /// short, so copying into those needs an explicit cast that wraps above 32767.
        /// </summary>
        public Nullable<int> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        /// <summary>
        /// GUID is stored as a string of at most 37 characters, not as System.Guid, so parsing it
        /// is up to the caller.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
