/*
 * Data-only class keyed by LOGICALREF that carries a CODE, a NAME, a BEGDATE to ENDDATE span and a
 * DEDUCTLIMIT amount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_DEDUCTLIMITS
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<DateTime> BEGDATE { get; set; }
        /// <summary>
        /// Nothing here requires ENDDATE to follow BEGDATE, and either date may be null.
        /// </summary>
        public Nullable<DateTime> ENDDATE { get; set; }
        public Nullable<Double> DEDUCTLIMIT { get; set; }
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
    }
}
