/*
 * Holds one keyed row that links budget, line and period references to a numbered period, its date
 * range, account references and debit and credit amounts, as plain properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ANBUDGETPRD
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> BDGTREF { get; set; }
        public Nullable<int> BDGTLNREF { get; set; }
        public Nullable<int> BDGTPRDREF { get; set; }
        /// <summary>
        /// PRDNO is a nullable short, and PRDBEGDATE and PRDENDDATE are not checked against each
        /// other, so overlapping or reversed ranges are stored as given.
        /// </summary>
        public Nullable<short> PRDNO { get; set; }
        public Nullable<System.DateTime> PRDBEGDATE { get; set; }
        public Nullable<System.DateTime> PRDENDDATE { get; set; }
        public Nullable<int> ACCREF { get; set; }
        public Nullable<int> CRSACCREF { get; set; }
        public Nullable<int> CRSRACCREF { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<int> BDGTREVFCREF { get; set; }
        public Nullable<short> BDGTREVNO { get; set; }
        /// <summary>
        /// As in the other ANBUDGET classes, SITEID is declared as an int here.
        /// </summary>
        public Nullable<int> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
    }
}
