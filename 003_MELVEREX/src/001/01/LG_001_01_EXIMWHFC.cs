/*
 * Declares LG_001_01_EXIMWHFC as a partial entity whose properties Entity Framework maps to
 * columns, with LOGICALREF as the primary key. Apart from the key, every property is nullable, and
 * the string properties carry length limits that are checked when EF validates on save. Its int
 * key has the same type as EXIMWHFCREF in LG_001_01_EXIMWHTRANS, but no navigation property joins
 * the two classes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMWHFC
    {
        /// <summary>
        /// By EF's default convention the single int key is generated by the store, so a new
        /// instance reads 0 here until SaveChanges assigns the real value.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short? TRCODE { get; set; }

        [StringLength(17)]
        public string FICHENO { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }

        [StringLength(33)]
        public string DOCODE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        /// <summary>
        /// CYPHCODE and SPECODE share an 11-character limit and DOCODE allows 33, so a 12-character
        /// code fails validation here even though it would fit in DOCODE.
        /// </summary>
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public int? EXIMFILEREF { get; set; }
        public short? EXIMPROCNR { get; set; }
        public short? BRANCH { get; set; }
        public short? DEPARTMENT { get; set; }
        public short? FACTORY { get; set; }
        public short? SOURCEINDEX { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        /// <summary>
        /// CAPIBLOCK_MODIFIEDDATE and the hour, minute and second shorts are stored apart, so
        /// updating the date alone leaves the time fields at their earlier values.
        /// </summary>
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public short? GENEXCTYPE { get; set; }
        public short? LINEEXCTYPE { get; set; }
        /// <summary>
        /// NETTOTAL, EXPTOTAL and EXIMTOTAL are stored doubles that this class does not compute
        /// from any line rows, so they change only when code assigns them.
        /// </summary>
        public double? NETTOTAL { get; set; }
        public short? TEXTINC { get; set; }
        public short? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? REPORTRATE { get; set; }
        public short? ACCOUNTED { get; set; }
        public int? ACCFICHEREF { get; set; }
        public short? ACCOUNTEDCNT { get; set; }
        public short? PRINTCNT { get; set; }
        public double? EXPTOTAL { get; set; }
        public double? EXIMTOTAL { get; set; }
        public short? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }

        /// <summary>
        /// GUID is a string limited to 37 characters, not a System.Guid, so EF checks no format:
        /// any text up to 37 characters passes, and a 38-character value fails validation.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
