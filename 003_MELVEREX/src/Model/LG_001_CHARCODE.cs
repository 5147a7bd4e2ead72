/*
 * Row class for a coded, named record that has the same created and modified fields as
 * LG_001_CAMPAIGN, plus a 37-character GUID and a second name. All properties except the key are
 * nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CHARCODE
    {
        [Key]
        public Int32 LOGICALREF {get; set;}
        [StringLength(25)]
        public string CODE {get; set;}
        [StringLength(51)]
        public string NAME {get; set;}
        [StringLength(11)]
        public string SPECODE {get; set;}
        [StringLength(11)]
        public string CYPHCODE {get; set;}
        /// <summary>
        /// APPROVED, ACTIVE and TEXTINC are Int16 values with no range check, so callers decide
        /// which numbers are valid.
        /// </summary>
        public Int16? APPROVED {get; set;}
        public Int16? ACTIVE {get; set;}
        public Int16? TEXTINC {get; set;}
        /// <summary>
        /// The audit fields split each moment into a DateTime and three Int16 parts;
        /// CAPIBLOCK_CREADEDDATE keeps the exact name used in the other classes.
        /// </summary>
        public Int16? CAPIBLOCK_CREATEDBY {get; set;}
        public DateTime? CAPIBLOCK_CREADEDDATE {get; set;}
        public Int16? CAPIBLOCK_CREATEDHOUR {get; set;}
        public Int16? CAPIBLOCK_CREATEDMIN {get; set;}
        public Int16? CAPIBLOCK_CREATEDSEC {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDBY {get; set;}
        public DateTime? CAPIBLOCK_MODIFIEDDATE {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDHOUR {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDMIN {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDSEC {get; set;}
        public Int16? SITEID {get; set;}
        public Int16? RECSTATUS {get; set;}
        public Int32? ORGLOGICREF {get; set;}
        public Int32? WFSTATUS {get; set;}
        /// <summary>
        /// GUID is stored as a string of up to 37 characters rather than a System.Guid, so its
        /// format is not checked on assignment; the standard 36-character hyphenated form fits.
        /// </summary>
        [StringLength(37)]
        public string GUID {get; set;}
        /// <summary>
        /// NAME2 has the same 51-character limit as NAME.
        /// </summary>
        [StringLength(51)]
        public string NAME2 {get; set;}
    }
}
