/*
 * Holds one keyed row of tax codes, short flags and created and modified parts as plain properties
 * with StringLength limits.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ADDTAX
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TAXGROUPID and TAXCODE each allow 31 characters and TAXDEF allows 61; longer strings
        /// fail DataAnnotations validation, while null strings pass.
        /// </summary>
        [StringLength(31)]
        public string TAXGROUPID { get; set; }
        [StringLength(31)]
        public string TAXCODE { get; set; }
        [StringLength(61)]
        public string TAXDEF { get; set; }
        /// <summary>
        /// The short columns here are nullable, so a test like ADDTOCOST == 1 is false when the
        /// value is null, and it does not throw.
        /// </summary>
        public Nullable<short> ADDTOCOST { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// As in the other classes with these columns, the creation and modification times are
        /// split into a nullable DateTime and three separate shorts.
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
        public Nullable<short> EFFECTKDV { get; set; }
        public Nullable<short> INLINENET { get; set; }
        [StringLength(11)]
        public string GLOBALCODE { get; set; }
        public Nullable<short> CANTEFFECTCOST { get; set; }
    }
}
