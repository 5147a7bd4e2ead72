/*
 * Holds one row with an int [Key] and nullable numbers and strings. These include CURCODE and
 * CURSYMBOL of up to 6 characters each and a 31-character CURNAME.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CURRENCYLIST
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        public Nullable<short> CURTYPE { get; set; }
        [StringLength(6)]
        public string CURCODE { get; set; }
        [StringLength(31)]
        public string CURNAME { get; set; }
        public Nullable<short> COEF { get; set; }
        public Nullable<short> SUBDIGITS { get; set; }
        [StringLength(11)]
        public string SUBNAME { get; set; }
        public Nullable<short> DIVFLAG { get; set; }
        public Nullable<short> EMUCURR { get; set; }
        /// <summary>
        /// A double?, so decimal fractions are stored approximately. For example, 0.1 has no exact
        /// binary form, and equality tests on computed values can miss by a tiny margin.
        /// </summary>
        public Nullable<double> EURORATE { get; set; }
        public Nullable<short> SUBLIMIT { get; set; }
        [StringLength(6)]
        public string CURSYMBOL { get; set; }
        public Nullable<short> ROUNDMTD { get; set; }
        public Nullable<short> TRIEXCH { get; set; }
        public Nullable<short> CURINUSE { get; set; }
        /// <summary>
        /// Same 51-character limit as GLOBALID on L_DAILYEXCHANGES.
        /// </summary>
        [StringLength(51)]
        public string GLOBALID { get; set; }
    }
}
