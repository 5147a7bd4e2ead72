/*
 * Holds one row of values as settable properties, keyed by LOGICALREF, with DataAnnotations length
 * limits on its string fields; the class has no methods, so loading, saving and checking these
 * values happen in whatever code maps or validates it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_PRODUCTLINE
    {
        /// <summary>
        /// LOGICALREF is a non-nullable int, so a new instance holds 0 until a value is assigned.
        /// </summary>
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        public int LOGICALREF { get; set; }
        public System.Nullable<short> ACTIVE { get; set; }
        /// <summary>
        /// Under a DataAnnotations validator, a CODE of 26 or more characters fails, while null
        /// passes because StringLength does not reject null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(25)]
        public string CODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(51)]
        public string NAME { get; set; }
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(11)]
        public string SPECODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(11)]
        public string CYPHCODE { get; set; }
        public System.Nullable<short> FACTORYNR { get; set; }
        public System.Nullable<short> FACTORYDIVNR { get; set; }
        /// <summary>
        /// The three double? capacity-named values are not checked against each other or against
        /// any range.
        /// </summary>
        public System.Nullable<double> DAILYCAPACHRS { get; set; }
        public System.Nullable<double> MAXCAPACHRS { get; set; }
        public System.Nullable<double> MINCAPACHRS { get; set; }
        public System.Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The created date and its hour, minute and second are kept as separate nullable fields
        /// that the class never combines or range-checks.
        /// </summary>
        public System.Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public System.Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public System.Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public System.Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public System.Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public System.Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public System.Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public System.Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public System.Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public System.Nullable<short> SITEID { get; set; }
        public System.Nullable<short> RECSTATUS { get; set; }
        public System.Nullable<int> ORGLOGICREF { get; set; }
        public System.Nullable<int> WFSTATUS { get; set; }
        [System.ComponentModel.DataAnnotations.StringLengthAttribute(37)]
        public string GUID { get; set; }
    }
}
