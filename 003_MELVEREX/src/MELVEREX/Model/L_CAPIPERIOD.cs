/*
 * Maps one period row under a LOGICALREF key, with nullable short NR and FIRMNR, an optional
 * BEGDATE and ENDDATE, and short-typed KEY and currency-type columns.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIPERIOD
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> NR { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable DateTimes; nothing here requires BEGDATE to
        /// come before ENDDATE.
        /// </summary>
        public Nullable<DateTime> BEGDATE { get; set; }
        public Nullable<DateTime> ENDDATE { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> KEY1 { get; set; }
        public Nullable<short> KEY2 { get; set; }
        public Nullable<short> KEY3 { get; set; }
        public Nullable<short> KEY4 { get; set; }
        public Nullable<short> PERLOCALCTYPE { get; set; }
        public Nullable<short> PERREPCURR { get; set; }
    }
}
