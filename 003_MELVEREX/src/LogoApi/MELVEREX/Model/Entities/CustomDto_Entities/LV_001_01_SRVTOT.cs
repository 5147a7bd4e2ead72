/*
 * Defines a row class keyed by a caller-supplied LOGICALREF. Its period is split into separate
 * nullable MONTH_ and YEAR_ integers rather than held as a date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_SRVTOT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public Nullable<int> INVENNO { get; set; }
        /// <summary>
        /// Either part may be null independently, so code that builds a date from them must check
        /// both.
        /// </summary>
        public Nullable<int> MONTH_ { get; set; }
        public Nullable<double> TOTALS_AMOUNT { get; set; }
        public Nullable<double> TOTALS_CASHAMNT { get; set; }
        public Nullable<double> TOTALS_CURRAMNT { get; set; }
        public Nullable<int> YEAR_ { get; set; }
    }
}
