/*
 * Record holding source and destination reference integers, a line number, and a period number
 * with begin and end dates, plus DEBIT and CREDIT amounts. All columns except the key are
 * nullable, and only ORGLOGOID has a length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ANBDGTALLOCPRD
    {
        [Key]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public Int16? STATUS { get; set; }
        public int? SRCBDGTREF { get; set; }
        public int? DSTBDGTREF { get; set; }
        public int? BDALLOCFCREF { get; set; }
        public int? BDALLOCLNREF { get; set; }
        public int? SRCACCREF { get; set; }
        public int? SRCCRSACCREF { get; set; }
        public int? SRCCRSRACCREF { get; set; }
        public int? DSTACCREF { get; set; }
        public int? DSTCRSACCREF { get; set; }
        public int? DSTCRSRACCREF { get; set; }
        public Int16? LINENO_ { get; set; }
        public Int16? PRDNO { get; set; }
        /// <summary>
        /// PRDBEGDATE and PRDENDDATE are independent nullable dates. Nothing here requires the
        /// begin date to precede the end date, or both to be set.
        /// </summary>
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
