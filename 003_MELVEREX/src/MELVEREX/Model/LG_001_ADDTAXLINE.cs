/*
 * Holds one keyed line with a parent reference, a start date and rate, amount and unit values as
 * plain nullable properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ADDTAXLINE
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ADDTAXREF is a plain nullable int with no foreign-key attribute, so nothing here makes
        /// it match an existing row.
        /// </summary>
        public Nullable<int> ADDTAXREF { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<short> TAXTYPE { get; set; }
        /// <summary>
        /// RATE and the other doubles are not range-checked, so negative values or values above 100
        /// are stored as given.
        /// </summary>
        public Nullable<double> RATE { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<short> UNITTYPE { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public Nullable<int> UNITREF { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<double> DISCAMOUNT { get; set; }
        public Nullable<double> EXCEPTRATE { get; set; }
        public Nullable<double> EXCEPTAMOUNT { get; set; }
        public Nullable<double> COLLECTRATE { get; set; }
        public Nullable<double> COLLECTAMOUNT { get; set; }
    }
}
