/*
 * Holds one period row with a CODE, NAME, BEGDATE and ENDDATE; both dates are nullable and the
 * class does not check that ENDDATE falls on or after BEGDATE.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STDCOSTPERIOD
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public short? APPROVED { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }
}
