/*
 * Plain data holder for one record with no methods. It has a non-null int key, code and document
 * strings capped at 25 or 51 characters, and nullable references, amounts and dates. INVOICEREF
 * and the other references are bare nullable ints with no navigation properties, so any linking to
 * other records happens outside this class by matching values.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVEXIMINFO
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> EXIMGRPTYPE { get; set; }
        public Nullable<short> EXIMFCTYPE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string EXIMFILECODE { get; set; }
        /// <summary>
        /// EXIMFILENAME may hold at most 51 characters at validation time. A longer string stays on
        /// the object unchanged until a validator rejects it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string EXIMFILENAME { get; set; }
        public Nullable<int> INVOICEREF { get; set; }
        public Nullable<int> NOTIFYCLREF { get; set; }
        public Nullable<int> CONSULTCLREF { get; set; }
        public Nullable<int> FREIGHTCLREF { get; set; }
        public Nullable<short> COUNTRYTYPE { get; set; }
        public Nullable<int> COUNTRYREF { get; set; }
        public Nullable<int> FREEZONEREF { get; set; }
        public Nullable<int> PAYTYPEREF { get; set; }
        public Nullable<int> BRBANKREF { get; set; }
        public Nullable<int> CUSTOMREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string CUSTDOCNO { get; set; }
        public Nullable<System.DateTime> CUSTDOCDATE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string VEHICLENO { get; set; }
        /// <summary>
        /// RESULTDATE is an int while RESULTDATE0 is a DateTime. This class does not convert
        /// between them, so readers must choose the field by its type.
        /// </summary>
        public Nullable<int> RESULTDATE { get; set; }
        public Nullable<int> SHPTYPREF { get; set; }
        public Nullable<int> SHPAGNREF { get; set; }
        public Nullable<int> CURRCREREF { get; set; }
        /// <summary>
        /// CURRCREPAR, TOTFREIGHT and TOTINSURANCE are binary doubles, so a sum such as 0.1 + 0.2
        /// gives 0.30000000000000004. Comparisons between computed totals need a tolerance.
        /// </summary>
        public Nullable<double> CURRCREPAR { get; set; }
        public Nullable<double> TOTFREIGHT { get; set; }
        public Nullable<double> TOTINSURANCE { get; set; }
        public Nullable<int> EXPRACCREF { get; set; }
        public Nullable<int> EXPRCNTRREF { get; set; }
        public Nullable<int> REGTYPREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string BANKREFNR { get; set; }
        public Nullable<int> PCKCODESREF { get; set; }
        public Nullable<double> CAPEUNIT { get; set; }
        public Nullable<short> FILELINENR { get; set; }
        public Nullable<int> EXPRAACCREF { get; set; }
        public Nullable<int> EXPRACNTRREF { get; set; }
        public Nullable<System.DateTime> RESULTDATE0 { get; set; }
        public Nullable<System.DateTime> CLOSEDDATE { get; set; }
    }
}
