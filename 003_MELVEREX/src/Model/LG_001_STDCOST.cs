/*
 * Holds one standard cost row for a resource named by RESTYPE and RESREF, with a BEGDATE, a
 * UNITREF, hourly cost values, APPROVED and ACTIVE flags and created and modified stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STDCOST
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public short? RESTYPE { get; set; }
        public int? RESREF { get; set; }
        public DateTime? BEGDATE { get; set; }
        public int? UNITREF { get; set; }
        /// <summary>
        /// HOURLYSTDCOST and HOURLYSTDRPCOST are separate double? values with no link in the class,
        /// so updating one leaves the other as it was.
        /// </summary>
        public double? HOURLYSTDCOST { get; set; }
        public double? HOURLYSTDRPCOST { get; set; }
        public short? APPROVED { get; set; }
        public short? ACTIVE { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }
}
