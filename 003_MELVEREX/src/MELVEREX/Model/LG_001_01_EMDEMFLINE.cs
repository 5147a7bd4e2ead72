/*
 * Holds one line record per row as settable properties with no logic. LOGICALREF is the key,
 * string columns carry StringLength limits checked by validation, and the rest are nullable value
 * types. Its member list matches LG_001_01_EMFLINE exactly in names, types and lengths. Members
 * such as ACCFICHEREF and EMDEMFCREF are plain int? values, and nothing in this declaration ties
 * them to another type, so any join goes through those numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EMDEMFLINE
    {
        /// <summary>
        /// Non-nullable, so an unsaved instance reads 0 here; every other member can be null.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> SIGN { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        [StringLength(101)]
        public string KEBIRCODE { get; set; }
        [StringLength(101)]
        public string ACCOUNTCODE { get; set; }
        [StringLength(17)]
        public string SPECODE { get; set; }
        /// <summary>
        /// DEBIT and CREDIT are separate nullable doubles. Subtracting them with a null on either
        /// side yields null in C#, e.g. 100.0 - null is null, so apply ?? 0 first when a number is
        /// needed.
        /// </summary>
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        /// <summary>
        /// As a short, LINENO_ holds at most 32767. The trailing underscore is part of the name and
        /// must be used as written.
        /// </summary>
        public Nullable<short> LINENO_ { get; set; }
        /// <summary>
        /// At 251 characters this is the widest text limit on the line. Validation rejects longer
        /// text and accepts null.
        /// </summary>
        [StringLength(251)]
        public string LINEEXP { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<short> CURRDIFFCALC { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> AMNT { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<double> EMUDEBIT { get; set; }
        public Nullable<double> EMUCREDIT { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        [StringLength(101)]
        public string CROSSCODE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<double> INFIDX { get; set; }
        public Nullable<short> NOTINFLATED { get; set; }
        public Nullable<short> NOTCALCULATED { get; set; }
        public Nullable<short> FROMWHERE { get; set; }
        public Nullable<int> OWNERACCREF { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> BDGTLINETYPE { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> BDGTFCTYPE { get; set; }
        public Nullable<int> BDGTFCREF { get; set; }
        public Nullable<int> BDGTFCLNREF { get; set; }
        public Nullable<int> BDGTFCPRDREF { get; set; }
        public Nullable<short> FROMDEMTYPE { get; set; }
        public Nullable<int> EMDEMFCREF { get; set; }
        public Nullable<int> EMDEMLNREF { get; set; }
        public Nullable<int> PARENTLNREF { get; set; }
        public Nullable<double> PAIDTOTAL { get; set; }
        public Nullable<short> CLOSED { get; set; }
        public Nullable<short> OUTFCTYPE { get; set; }
        public Nullable<int> OUTFCREF { get; set; }
        public Nullable<short> CREATEBDGTLN { get; set; }
        /// <summary>
        /// MONTH_ and YEAR_ are shorts kept apart from DATE_. Nothing here keeps them consistent
        /// with it, so a caller changing DATE_ decides whether to update them as well.
        /// </summary>
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        [StringLength(17)]
        public string INVOICENO { get; set; }
        [StringLength(201)]
        public string CLDEF { get; set; }
        /// <summary>
        /// TAXNR allows 12 characters, the shortest text limit on this line.
        /// </summary>
        [StringLength(12)]
        public string TAXNR { get; set; }
        public Nullable<short> FORTAXDECL { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        public Nullable<int> UFRSLNREF { get; set; }
        public Nullable<double> UFRSNETAMNT { get; set; }
        public Nullable<int> GLOBLINENO { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<int> CODEREF { get; set; }
        [StringLength(17)]
        public string SPECODE2 { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(17)]
        public string CLCODE { get; set; }
        public Nullable<int> SOURCEFLNREF { get; set; }
        public Nullable<int> DISTTEMPREF { get; set; }
    }
}
