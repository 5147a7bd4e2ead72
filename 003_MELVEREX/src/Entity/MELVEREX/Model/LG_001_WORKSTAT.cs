/*
 * Entity Framework entity with a code and name, factory and calendar references, cost and time
 * doubles, account and center references, CAPIBLOCK stamps and a 37-character GUID string. All
 * columns except the key are nullable and the class carries no behaviour. Stamp dates are DateTime
 * values with their hour, minute and second in separate shorts, as in the other entities here.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WORKSTAT
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public short? FACTORYDIVNR { get; set; }

        public short? FACTORYNR { get; set; }

        public int? CALENDARREF { get; set; }

        public short? APPROVED { get; set; }

        /// <summary>
        /// OPERATIONTIME, HOURLYSTDCOST and HOURLYSTDRPCOST are doubles, so cost sums built from
        /// them carry floating-point rounding.
        /// </summary>
        public double? OPERATIONTIME { get; set; }

        public double? HOURLYSTDCOST { get; set; }

        public double? HOURLYSTDRPCOST { get; set; }

        public int? ACCOUNTREF { get; set; }

        public int? CENTERREF { get; set; }

        public short? ACTIVE { get; set; }

        public short? CAPIBLOCK_CREATEDBY { get; set; }

        /// <summary>
        /// The creation stamp splits its date from hour, minute and second, and each part can be
        /// null on its own.
        /// </summary>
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

        public short? TEXTINC { get; set; }

        /// <summary>
        /// TEXTINC and IMAGEINC are nullable shorts with no range check here.
        /// </summary>
        public short? IMAGEINC { get; set; }

        public int? WFSTATUS { get; set; }

        public short? ININVENNR { get; set; }

        public short? OUTINVENNR { get; set; }

        /// <summary>
        /// SHFTGRPREF and the HOURDIFF and PAYDIFF references are plain ints with no navigation
        /// properties, so each one needs its own query to resolve.
        /// </summary>
        public int? SHFTGRPREF { get; set; }

        public int? HOURDIFFACCREF { get; set; }

        public int? HOURDIFFCENTER { get; set; }

        public int? PAYDIFFACCREF { get; set; }

        public int? PAYDIFFCENTER { get; set; }

        public int? PROJECTREF { get; set; }

        /// <summary>
        /// GUID is a string capped at 37 characters rather than a System.Guid, so no format is
        /// checked when it is set.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
