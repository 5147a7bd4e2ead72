/*
 * Stores one record with CODE and NAME text capped at 25 and 51 characters, an integer
 * INVCLIENTREF and several short flags. Its created and modified stamps are split across a
 * DateTime? and short hour, minute and second fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UTILINVMTCH
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }
        public int? INVCLIENTREF { get; set; }
        /// <summary>
        /// BASEDONTAXRATE, BASEDONSRVNO and AGGINVOICE are nullable shorts, so null, 0 and 1 are
        /// three distinct stored states.
        /// </summary>
        public short? BASEDONTAXRATE { get; set; }
        public short? BASEDONSRVNO { get; set; }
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
        public short? AGGINVOICE { get; set; }
    }
}
