/*
 * Data-only class keyed by LOGICALREF. It holds codes and texts with validation length caps,
 * Double values such as RNDVAL and VAT, CAPIBLOCK stamps, and several Int16 and Int32 status
 * fields. No member has logic, so defaults come from the types: 0 for LOGICALREF and null for
 * everything else.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_DECARDS
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int16> CARDTYPE { get; set; }
        /// <summary>
        /// A null CODE passes the StringLength check, and so does an empty one, since no minimum
        /// length is set.
        /// </summary>
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// FORMULA is kept only as text; this class never evaluates it.
        /// </summary>
        [StringLength(251)]
        public string FORMULA { get; set; }
        public Nullable<Double> RNDVAL { get; set; }
        public Nullable<Double> VAT { get; set; }
        public Nullable<Int32> COUNTER { get; set; }
        public Nullable<Int16> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<Int16> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<Int16> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<Int16> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<Int16> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<Int16> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<Int16> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<Int16> CAPIBLOCK_MODIFIEDSEC { get; set; }
        /// <summary>
        /// A five-character UNITSTR passes validation, while six characters fail.
        /// </summary>
        [StringLength(5)]
        public string UNITSTR { get; set; }
        public Nullable<Int16> LPRODSTAT { get; set; }
        public Nullable<Int16> ACTIVE { get; set; }
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
        public Nullable<Int32> WFSTATUS { get; set; }
        /// <summary>
        /// This is a nullable Int32, so unlike the Int16 fields it can hold values above 32767.
        /// </summary>
        public Nullable<Int32> EXTACCESSFLAGS { get; set; }
        public Nullable<Int16> STOPPAGEDISC { get; set; }
        [StringLength(11)]
        public string GLOBALCODE { get; set; }
    }
}
