/*
 * Record with a required key, length-capped text columns and nullable references, flags and audit
 * stamps. Its shape matches LG_001_01_ANBDGTALLOCFC, with BDGTREF, BDALLOCFCREF, DIFFACCFCCRE,
 * PRVBDRVFCREF and PRVBDRVNO in place of SRCBDGTREF.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ANBDGTREVFC
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// FICHENO allows up to 17 characters: validation rejects 18, while null passes.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public Int16? STATUS { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public int? BDGTREF { get; set; }
        public int? BDALLOCFCREF { get; set; }
        public Int16? DIFFACCFCCRE { get; set; }
        /// <summary>
        /// PRVBDRVFCREF and PRVBDRVNO are separate nullable values, so either can be set without
        /// the other. Nothing in this class ties them together.
        /// </summary>
        public int? PRVBDRVFCREF { get; set; }
        public Int16? PRVBDRVNO { get; set; }
        public Int16? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public Int16? CAPIBLOCK_CREATEDHOUR { get; set; }
        public Int16? CAPIBLOCK_CREATEDMIN { get; set; }
        public Int16? CAPIBLOCK_CREATEDSEC { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Int16? TEXTINC { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
