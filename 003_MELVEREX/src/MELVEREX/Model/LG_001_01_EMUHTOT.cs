/*
 * Holds one row keyed by LOGICALREF, with ACCOUNTREF, MONTH_, YEAR_, BRANCH and DEPARTMENT beside
 * paired debit and credit doubles. Every member but the key is nullable, and none runs logic.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EMUHTOT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> TRANCOUNT { get; set; }
        public Nullable<short> TOTTYPE { get; set; }
        public Nullable<short> MONTH_ { get; set; }
        /// <summary>
        /// DEBIT/CREDIT and the REM, INFL and RESRV pairs below are four independent double? pairs;
        /// none is derived from another here.
        /// </summary>
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<double> DEBITREM { get; set; }
        public Nullable<double> CREDITREM { get; set; }
        public Nullable<double> DEBITINFL { get; set; }
        public Nullable<double> CREDITINFL { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<double> DEBITRESRV { get; set; }
        public Nullable<double> CREDITRESRV { get; set; }
        public Nullable<short> CURRTYP { get; set; }
    }
}
