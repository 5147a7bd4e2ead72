/*
 * Carries one record as a flat set of public properties: an int key, many nullable numbers and
 * dates, and strings bounded by StringLength. It has no methods, constructors or links to other
 * classes, so values reach it only through its setters and are read back unchanged. The attributes
 * come from System.ComponentModel.DataAnnotations, so length limits are enforced only where a data
 * annotation validator or Entity Framework reads them, and plain assignment of a longer string
 * succeeds.
 */
using System;
using System.ComponentModel.DataAnnotations; using System.Data.Entity.ModelConfiguration;

namespace MELVEREX.Model
{
    
    public class LG_001_01_COLLATRLCARD
    {
        /// <summary>
        /// LOGICALREF is the only non-nullable column and the sole key, and a new instance starts
        /// at 0. If the class is mapped through Entity Framework, whose namespace is imported, a
        /// single int key is treated by convention as generated by the store on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> DOC { get; set; }
        public Nullable<short> CURRSTAT { get; set; }
        /// <summary>
        /// The limit counts characters: a 9-character value passes, a 10-character one fails
        /// validation, and null passes because StringLength does not check whether a value is
        /// present.
        /// </summary>
        [StringLength(9)]
        public string PORTFOYNO { get; set; }
        public Nullable<short> PERIODIC { get; set; }
        /// <summary>
        /// Both dates are nullable, and nothing here requires BEGDATE to come before ENDDATE, so
        /// any comparison must first check HasValue on each.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public Nullable<short> COLLATRLTYPE { get; set; }
        public Nullable<short> COLLUSETYPE { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<int> BANKREF { get; set; }
        public Nullable<short> BANKPROCTYPE { get; set; }
        public Nullable<int> CLCARDREF { get; set; }
        [StringLength(21)]
        public string CLBANKNAME { get; set; }
        [StringLength(17)]
        public string CLBANKBRANCH { get; set; }
        [StringLength(51)]
        public string CLBANKACCNO { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        /// <summary>
        /// Amounts and rates are doubles, so sums can drift: 0.1 plus 0.2 gives
        /// 0.30000000000000004. Compare them with a tolerance rather than ==.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<short> COMMTYPE { get; set; }
        public Nullable<double> COMMRATE { get; set; }
        public Nullable<double> COMMAMOUNT { get; set; }
        public Nullable<double> BSMV { get; set; }
        public Nullable<double> STAMPTAX { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<double> RISKFACTOR { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(201)]
        public string OWING { get; set; }
        [StringLength(31)]
        public string SERINO { get; set; }
        [StringLength(11)]
        public string MUHABIR { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        [StringLength(16)]
        public string CITY { get; set; }
        [StringLength(31)]
        public string KEFIL { get; set; }
        public Nullable<double> STAMPAMOUNT { get; set; }
        public Nullable<short> COMPAYOWNER { get; set; }
        public Nullable<int> COMPAYBANKREF { get; set; }
        [StringLength(17)]
        public string MORTGTYPE { get; set; }
        [StringLength(17)]
        public string MORTGRANK { get; set; }
        [StringLength(17)]
        public string MORTGYEVMINO { get; set; }
        [StringLength(17)]
        public string MORTGCILTNO { get; set; }
        [StringLength(17)]
        public string MORTGPAGENO { get; set; }
        [StringLength(17)]
        public string MORTGLINENO { get; set; }
        public Nullable<System.DateTime> MORTGDATE { get; set; }
        [StringLength(17)]
        public string MORTGPAFTANO { get; set; }
        [StringLength(17)]
        public string MORTGADANO { get; set; }
        [StringLength(17)]
        public string MORTGPARSELNO { get; set; }
        [StringLength(17)]
        public string MORTGAREA { get; set; }
        [StringLength(17)]
        public string MORTGBUILDAMNT { get; set; }
        [StringLength(17)]
        public string MORTGBLOCKNO { get; set; }
        [StringLength(17)]
        public string MORTGLAYERNO { get; set; }
        [StringLength(17)]
        public string MORTGINDPARTNO { get; set; }
        [StringLength(51)]
        public string MORTGADDR1 { get; set; }
        [StringLength(51)]
        public string MORTGADDR2 { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// Creation time is spread over a nullable date and three nullable shorts. Rebuilding it,
        /// for example as the date plus hour 14, minute 5 and second 30, needs all four values
        /// present, and the same holds for the modified group below.
        /// </summary>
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
        public Nullable<int> REPAYPLANREF { get; set; }
        public Nullable<short> DEVIR { get; set; }
        /// <summary>
        /// A Guid in its hyphenated text form is 36 characters and fits the 37 limit, while the
        /// braced form is 38 characters and fails validation.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
