/*
 * Plain data class with one property per column. LOGICALREF is the only required value; every
 * other property is nullable, so database NULLs load as null instead of 0. There are no navigation
 * properties, so the *REF integers are bare numbers that callers join themselves.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ACCDISTDETLN
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the identity for Entity Framework and other data-annotation
        /// consumers. Because it is a non-nullable int, a new instance starts with 0.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public int? ACCFICHEREF { get; set; }
        public Int16? LINENR { get; set; }
        public int? ACCOUNTREF { get; set; }
        public int? PREVLINEREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? PROJECTREF { get; set; }
        public Int16? BRANCH { get; set; }
        public double? DISTRATE { get; set; }
        public double? CREDEBNET { get; set; }
        public double? EMUCREDEBNET { get; set; }
        public Int16? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public Int16? LINEEXCTYP { get; set; }
        public Int16? TRCODE { get; set; }
        /// <summary>
        /// DATE_ is a full DateTime, while MONTH_ and YEAR_ are separate Int16 values, and nothing
        /// here keeps them consistent with it.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public Int16? TSIGN { get; set; }
        public Int16? CANCELLED { get; set; }
        public Int16? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public Int16? DEPARTMENT { get; set; }
        public Int16? STATUS { get; set; }
        public Int16? MONTH_ { get; set; }
        public Int16? YEAR_ { get; set; }
    }
}
