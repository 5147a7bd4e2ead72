/*
 * Entity class for LG_001_01_STLNIOPEGGING rows that pairs a STOCKREF with OUT and IN sets of
 * references and dates, plus LINENR, AMOUNT and VARIANTREF. Every column apart from the key is
 * nullable.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_STLNIOPEGGING
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<int> OUTSTTRREF { get; set; }
        public Nullable<int> OUTSTFCREF { get; set; }
        public Nullable<System.DateTime> OUTSTTRDATE { get; set; }
        public Nullable<int> INSTTRREF { get; set; }
        public Nullable<int> INSTFCREF { get; set; }
        public Nullable<System.DateTime> INSTTRDATE { get; set; }
        /// <summary>
        /// LINENR is a Nullable&lt;short&gt;, so values above 32767 cannot be stored in it.
        /// </summary>
        public Nullable<short> LINENR { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
    }
}
