/*
 * Flat record with an int key, length-limited code strings, nullable counters, dates, audit fields
 * and a pair of parent columns. It carries no logic: approval, accounting flags and parent values
 * are stored exactly as set, with no rule tying one to another.
 */
using System;
using System.ComponentModel.DataAnnotations; using System.Data.Entity.ModelConfiguration;

namespace MELVEREX.Model
{
    
    public class LG_001_01_COSTDISTFC
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        /// <summary>
        /// FTIME is a nullable int kept apart from DATE_, and the class never combines the two.
        /// </summary>
        public Nullable<int> FTIME { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<short> ACCOUNTEDCNT { get; set; }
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
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        /// <summary>
        /// APPROVE and APPROVEDATE are set independently, so a record can have one without the
        /// other; check both for null.
        /// </summary>
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// PARENTFCTYPE and PARENTFCREF are separate nullable values with no navigation property,
        /// so a ref without a type, or a type without a ref, is not rejected here.
        /// </summary>
        public Nullable<short> PARENTFCTYPE { get; set; }
        public Nullable<int> PARENTFCREF { get; set; }
    }
}
