/*
 * Record mirroring LG_001_01_ANBDGTALLOCPRD, but with one set of account references and with
 * BDGTREF, BDALLOCFCREF, BDREVFCREF and BDREVLNREF in place of the source and destination pairs.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ANBDGTREVPRD
    {
        [Key]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public Int16? STATUS { get; set; }
        public int? BDGTREF { get; set; }
        public int? BDALLOCFCREF { get; set; }
        public int? BDREVFCREF { get; set; }
        public int? BDREVLNREF { get; set; }
        public int? ACCREF { get; set; }
        public int? CRSACCREF { get; set; }
        public int? CRSRACCREF { get; set; }
        public Int16? LINENO_ { get; set; }
        /// <summary>
        /// PRDNO is an Int16, so it ranges from -32768 to 32767, and it can be null independently
        /// of the period dates.
        /// </summary>
        public Int16? PRDNO { get; set; }
        public DateTime? PRDBEGDATE { get; set; }
        public DateTime? PRDENDDATE { get; set; }
        public double? DEBIT { get; set; }
        public double? CREDIT { get; set; }
        public int? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
    }
}
