/*
 * Holds one row keyed by LREF, with an int DATE_, a CRTYPE short, four double rates, an EDATE
 * DateTime, a 51-character GLOBALID and approval fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DAILYEXCHANGES
    {
        [Key]
        public int LREF { get; set; }
        /// <summary>
        /// DATE_ and APPROVEDATE are ints while EDATE is a DateTime?, so turning the ints into
        /// dates is left to callers.
        /// </summary>
        public Nullable<int> DATE_ { get; set; }
        public Nullable<short> CRTYPE { get; set; }
        /// <summary>
        /// RATES1 to RATES4 are double?, so a value such as 0.1 is held only approximately in
        /// binary.
        /// </summary>
        public Nullable<double> RATES1 { get; set; }
        public Nullable<double> RATES2 { get; set; }
        public Nullable<double> RATES3 { get; set; }
        public Nullable<double> RATES4 { get; set; }
        public Nullable<DateTime> EDATE { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<int> APPROVEDATE { get; set; }
    }
}
