/*
 * Stores one record with short text fields capped by StringLength and nullable short flags. The
 * created and modified stamps are each split into a DateTime? plus separate short hour, minute and
 * second fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UNITSETF
    {
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// StringLength(25) fails validation for a 26-character CODE. Null and empty strings pass,
        /// because the attribute only checks the maximum length.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }
        public short? CARDTYPE { get; set; }
        public short? SPECITEM { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// Nothing here keeps the date and the separate hour, minute and second values in step, so
        /// each one is set independently.
        /// </summary>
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
        public int? WFSTATUS { get; set; }
    }
}
