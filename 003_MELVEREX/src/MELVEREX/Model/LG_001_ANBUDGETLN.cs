/*
 * Holds one keyed line row with budget and period references, account references, thirteen
 * three-character code columns, debit, credit and site columns as plain properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ANBUDGETLN
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> BDGTREF { get; set; }
        public Nullable<int> BDGTPRDREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        /// <summary>
        /// LINENO_ is a short, so it holds values up to 32767, and nothing here keeps it unique.
        /// </summary>
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> ACCREF { get; set; }
        public Nullable<int> CRSACCREF { get; set; }
        public Nullable<int> CRSRACCREF { get; set; }
        /// <summary>
        /// StringLength limits each of the thirteen code columns to 3 characters, so "ABCD" fails
        /// validation while null passes.
        /// </summary>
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
        /// DEBIT and CREDIT are separate nullable doubles, and the class does not require that only
        /// one of them be set.
        /// </summary>
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<int> BDGTREVFCREF { get; set; }
        public Nullable<short> BDGTREVNO { get; set; }
        /// <summary>
        /// SITEID is a nullable int here, matching LG_001_ANBUDGET rather than the short used in
        /// most of the other classes.
        /// </summary>
        public Nullable<int> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
    }
}
