/*
 * Holds one row as a plain class: an int key, a CODE of at most 17 characters, a DEFINITION_ of at
 * most 51, a TYP short, a BEGDATE and ENDDATE pair, a SALESMANREF int, STCODE and STGROUPCODE
 * strings, five nullable double amounts, and created and modified stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_TARGETS
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        public Nullable<short> TYP { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are separate nullable dates, with no check that one precedes the
        /// other.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        [StringLength(25)]
        public string STCODE { get; set; }
        [StringLength(25)]
        public string STGROUPCODE { get; set; }
        /// <summary>
        /// The five amounts are independent nullable doubles; nothing here ties any amount to
        /// another, and double arithmetic on them carries binary rounding, so 0.1 + 0.2 does not
        /// equal exactly 0.3.
        /// </summary>
        public Nullable<double> TARGETSALEAMOUNT { get; set; }
        public Nullable<double> SALEAMOUNTLIMIT { get; set; }
        public Nullable<double> NETSALEAMOUNT { get; set; }
        public Nullable<double> SALEDISCOUNTLIMIT { get; set; }
        public Nullable<double> SALEEXPENSELIMIT { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
