/*
 * Holds one row as a plain class: an int key, a FICHENO of at most 17 characters, nullable dates
 * including a BEGDATE and ENDDATE pair, nullable flags and counters, created and modified stamps,
 * and an EXPLANATION of at most 201 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPEVALFICHE
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        /// <summary>
        /// TIME_ is a nullable int kept apart from DATE_; how it is encoded is not set here.
        /// </summary>
        public Nullable<int> TIME_ { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable dates; nothing here requires BEGDATE to
        /// come before ENDDATE, or either to be set.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        /// <summary>
        /// ITEMDEPEND and ACTIVE are nullable shorts, not bools, so no value range is enforced.
        /// </summary>
        public Nullable<short> ITEMDEPEND { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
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
        [StringLength(201)]
        public string EXPLANATION { get; set; }
    }
}
