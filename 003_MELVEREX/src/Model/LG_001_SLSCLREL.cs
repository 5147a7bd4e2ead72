/*
 * Holds one row linking a SALESMANREF to a CLIENTREF, with a line number, begin date and visit
 * fields; every column except the LOGICALREF key is nullable, so a new instance has all of them
 * null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SLSCLREL
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? SALESMANREF { get; set; }
        public short? LINENO_ { get; set; }
        public int? CLIENTREF { get; set; }
        public DateTime? BEGDATE { get; set; }
        public short? VISITDAY { get; set; }
        [StringLength(51)]
        public string VISITPERIOD { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }
}
