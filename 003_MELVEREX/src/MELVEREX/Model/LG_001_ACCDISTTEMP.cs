/*
 * Holds one keyed row of codes, a date range, a priority and created and modified parts as plain
 * properties, with StringLength limits on the strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ACCDISTTEMP
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        /// <summary>
        /// StringLength limits apply only where DataAnnotations validation runs; there a
        /// 30-character CODE is rejected because the limit is 25.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// PRIORITY is a nullable short and the class does no ordering, so callers that sort by it
        /// must decide where nulls go.
        /// </summary>
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        /// <summary>
        /// CAPIBLOCK_CREADEDDATE keeps the date apart from the CREATEDHOUR, CREATEDMIN and
        /// CREATEDSEC shorts, so one timestamp has to be built from all four.
        /// </summary>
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
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        /// <summary>
        /// BEGACCCODE and ENDACCCODE each allow up to 101 characters, and the class does not check
        /// that the first sorts before the second.
        /// </summary>
        [StringLength(101)]
        public string BEGACCCODE { get; set; }
        [StringLength(101)]
        public string ENDACCCODE { get; set; }
    }
}
