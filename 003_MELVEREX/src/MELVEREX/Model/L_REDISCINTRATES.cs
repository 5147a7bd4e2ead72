/*
 * Entity for one row with a nullable short CRTYPE, a nullable RATEDATE and RATE as a nullable
 * double. Fractional rates are therefore held in binary floating point, not decimal.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_REDISCINTRATES
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> CRTYPE { get; set; }
        public Nullable<System.DateTime> RATEDATE { get; set; }
        public Nullable<double> RATE { get; set; }
    }
}
