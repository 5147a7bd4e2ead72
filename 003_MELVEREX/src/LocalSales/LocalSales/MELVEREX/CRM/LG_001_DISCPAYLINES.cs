/*
 * Data-only class keyed by LOGICALREF that ties PAYPLANREF and PAYLINEREF to a DAY_ text and a
 * DISCRATE value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_DISCPAYLINES
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int32> PAYPLANREF { get; set; }
        public Nullable<Int32> PAYLINEREF { get; set; }
        /// <summary>
        /// DAY_ is text capped at 8 characters for validation, not a number or a date, and this
        /// class does not parse it.
        /// </summary>
        [StringLength(8)]
        public string DAY_ { get; set; }
        public Nullable<Double> DISCRATE { get; set; }
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
        public Nullable<Int32> WFSTATUS { get; set; }
    }
}
