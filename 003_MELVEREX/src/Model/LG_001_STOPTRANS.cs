/*
 * Holds one stop record under a production order, line, operation and WSREF, with the stop and the
 * start each split into a DateTime? and an int? time, plus a stored STOPDURATION. The class does
 * not compute STOPDURATION from those pairs, so the stored value and the pairs can disagree unless
 * the writer keeps them in step.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STOPTRANS
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? PRODORDREF { get; set; }
        public int? DISPLINEREF { get; set; }
        public int? OPREF { get; set; }
        public int? WSREF { get; set; }
        public int? CAUSEREF { get; set; }
        public DateTime? STOPDATE { get; set; }
        public int? STOPTIME { get; set; }
        public DateTime? STARTDATE { get; set; }
        public int? STARTTIME { get; set; }
        public double? STOPDURATION { get; set; }
        public short? AFFECTSCOST { get; set; }
        public short? AFFECTSPLAN { get; set; }
        [StringLength(51)]
        public string TRANSEXP { get; set; }
        public short? LINENR { get; set; }
        public int? WSPARTREF { get; set; }
        public short? ACTIVEPARTNUM { get; set; }
    }
}
