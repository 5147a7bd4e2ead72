/*
 * Holds one keyed row of nullable short, int and double columns as plain properties, with no
 * behavior of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_VRNTINVENS
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> INVENNO { get; set; }
        /// <summary>
        /// MONTH_ and YEAR_ are separate shorts, and nothing here limits their range, so a month of
        /// 0 or 13 is accepted.
        /// </summary>
        public Nullable<short> MONTH_ { get; set; }
        /// <summary>
        /// Amounts are doubles, so sums carry binary rounding; for example, 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public Nullable<double> SALES_AMOUNT { get; set; }
        public Nullable<double> SALES_CASHAMNT { get; set; }
        public Nullable<double> SALES_CURRAMNT { get; set; }
        public Nullable<double> PURCHASES_AMOUNT { get; set; }
        public Nullable<double> PURCHASES_CASHAMNT { get; set; }
        public Nullable<double> PURCHASES_CURRAMNT { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> MTRLINC { get; set; }
        public Nullable<short> VIRTUALINVEN { get; set; }
    }
}
