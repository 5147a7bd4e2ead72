/*
 * Plain data holder for one record, with no constructors or methods. It has a non-null int key,
 * strings capped by StringLength attributes, and nullable numbers and dates. The caps are checked
 * only when a caller runs the DataAnnotations validator, so assigning a longer string here does
 * not throw.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INSTALCARD
    {
        /// <summary>
        /// Key marks LOGICALREF as the record's identity. As a plain int it reads 0 on a new
        /// instance, never null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// A 17-character INSTALNO passes validation and an 18-character one fails. Null passes,
        /// because no Required attribute is present.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string INSTALNO { get; set; }
        public Nullable<short> FICHETYPE { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        /// <summary>
        /// DATE_ and DUEDATE are independent nullable values, and nothing in this class checks that
        /// one comes before the other.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<System.DateTime> DUEDATE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string SPECODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string CYPHCODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string SERINO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string GUARANTOR1 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string GUARANTOR2 { get; set; }
        public Nullable<double> STAMP { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<short> TRANSFER { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<double> RETURN_ { get; set; }
        public Nullable<short> DEVIR { get; set; }
        /// <summary>
        /// GUID is held as text, not System.Guid. A Guid formatted with "D" is 36 characters and
        /// fits the cap of 37, while the braced "B" form is 38 and fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(37)]
        public string GUID { get; set; }
    }
}
