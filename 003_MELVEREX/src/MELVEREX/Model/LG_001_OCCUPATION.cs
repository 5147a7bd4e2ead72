/*
 * Holds one row tying PRODORDREF and DISPLINEREF to labor, employee, tool requirement and tool
 * references. It also carries begin and end values, amounts, durations and batch and time
 * settings. Dates are DateTime? while BEGTIME and ENDTIME are int?, so each begin or end point is
 * split across two properties that must be read together.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OCCUPATION
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? PRODORDREF { get; set; }
        public int? DISPLINEREF { get; set; }
        public short? OCCSTATUS { get; set; }
        public short? OCCTYPE { get; set; }
        public int? LABORREQREF { get; set; }
        public int? EMPREF { get; set; }
        public int? TOOLREQREF { get; set; }
        public int? TOOLREF { get; set; }
        public double? AMOUNT { get; set; }
        public DateTime? BEGDATE { get; set; }
        public int? BEGTIME { get; set; }
        public DateTime? ENDDATE { get; set; }
        public int? ENDTIME { get; set; }
        public double? DURATION { get; set; }
        public short? WIZENTRY { get; set; }
        public double? COSTFACTOR { get; set; }
        public double? OPDURATION { get; set; }
        public double? OPAMOUNT { get; set; }
        /// <summary>
        /// SETUPTIME, RUNTIME, MOVETIME and WAITTIME are int? while DURATION and OPDURATION are
        /// double?. Mixing them in arithmetic promotes to double, and any null operand makes the
        /// result null.
        /// </summary>
        public int? SETUPTIME { get; set; }
        public double? RUNBATCH { get; set; }
        public int? RUNTIME { get; set; }
        public double? MOVEBATCH { get; set; }
        public int? MOVETIME { get; set; }
        public short? CALCTYP { get; set; }
        public double? WAITBATCH { get; set; }
        public int? WAITTIME { get; set; }
    }
}
