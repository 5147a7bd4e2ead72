/*
 * Holds one row with an int [Key], a nullable FIRMNR, four 21-character EXCTYPHEADS strings and a
 * set of nullable shorts. No behaviour and no checks across fields live here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CURRENCYPARS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        /// <summary>
        /// EXCTYPHEADS1 to EXCTYPHEADS4 are four separate properties, not an array, and each is
        /// capped at 21 characters on its own.
        /// </summary>
        [StringLength(21)]
        public string EXCTYPHEADS1 { get; set; }
        [StringLength(21)]
        public string EXCTYPHEADS2 { get; set; }
        [StringLength(21)]
        public string EXCTYPHEADS3 { get; set; }
        [StringLength(21)]
        public string EXCTYPHEADS4 { get; set; }
        public Nullable<short> USEEXCTYPE { get; set; }
        /// <summary>
        /// PTOLERPERC and NTOLERPERC are shorts and so hold whole numbers only. Casting 2.5 to
        /// short truncates it to 2.
        /// </summary>
        public Nullable<short> PTOLERPERC { get; set; }
        public Nullable<short> NTOLERPERC { get; set; }
        public Nullable<short> CHKTOLER { get; set; }
        public Nullable<short> CHKTOLEREXC { get; set; }
        public Nullable<short> CHKTOLERTRN { get; set; }
        public Nullable<short> MONFRAC { get; set; }
        /// <summary>
        /// USEEXCTYPEITM through USEEXCTYPECASH are a run of seven nullable shorts next to
        /// USEEXCTYPE. Each can be null independently.
        /// </summary>
        public Nullable<short> USEEXCTYPEITM { get; set; }
        public Nullable<short> USEEXCTYPEPRCH { get; set; }
        public Nullable<short> USEEXCTYPESALE { get; set; }
        public Nullable<short> USEEXCTYPECL { get; set; }
        public Nullable<short> USEEXCTYPECS { get; set; }
        public Nullable<short> USEEXCTYPEBN { get; set; }
        public Nullable<short> USEEXCTYPECASH { get; set; }
    }
}
