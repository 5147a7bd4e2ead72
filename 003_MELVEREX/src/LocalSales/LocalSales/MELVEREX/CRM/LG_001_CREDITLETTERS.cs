/*
 * Data-only class keyed by LOGICALREF that gathers a wide set of nullable values: dates, Double
 * amounts and rates, Int16 flags, bank name and address texts, and CAPIBLOCK creation and
 * modification stamps. The class computes nothing and derives no property from another. Related
 * values such as CURRTOTAL, CURRENCYRATE and TOTAL therefore agree only if the code that sets them
 * keeps them so.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CREDITLETTERS
    {
        /// <summary>
        /// Through the using directive, the short [Key] form resolves to the same DataAnnotations
        /// attribute that the other classes name in full.
        /// </summary>
        [Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int16> TYP { get; set; }
        [StringLength(33)]
        public string LETTERNR { get; set; }
        /// <summary>
        /// Each date is nullable, and comparing two of them yields false when either is null, so
        /// ordering checks must handle null first.
        /// </summary>
        public Nullable<DateTime> ISSUEDATE { get; set; }
        public Nullable<DateTime> DUEDATE { get; set; }
        public Nullable<DateTime> DOCDELIVERYDATE { get; set; }
        public Nullable<DateTime> POLICYDUE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(51)]
        public string EXPLAIN { get; set; }
        public Nullable<Int32> EXIMFICHEREF { get; set; }
        public Nullable<Int16> CURRENCYTYPE { get; set; }
        public Nullable<Double> CURRENCYRATE { get; set; }
        /// <summary>
        /// Lifted arithmetic on nullable Double returns null when any operand is null, so CURRTOTAL
        /// * CURRENCYRATE with a missing rate gives null, not zero.
        /// </summary>
        public Nullable<Double> CURRTOTAL { get; set; }
        public Nullable<Double> REPORTRATE { get; set; }
        public Nullable<Double> REPORTNET { get; set; }
        public Nullable<Double> TOTAL { get; set; }
        /// <summary>
        /// These Int16 flags carry no constraint here; any value from -32768 to 32767 is accepted.
        /// </summary>
        public Nullable<Int16> SENDLTDFLAG { get; set; }
        public Nullable<Int16> TRANSFERFLAG { get; set; }
        public Nullable<Int16> RETURNFLAG { get; set; }
        public Nullable<Int16> CONFIRMFLAG { get; set; }
        public Nullable<Int16> INSURANCERANGE { get; set; }
        public Nullable<Int16> USAGETYPE { get; set; }
        public Nullable<Int32> BANKREF { get; set; }
        public Nullable<Int32> BNACCREF { get; set; }
        [StringLength(51)]
        public string REFERENCENR { get; set; }
        [StringLength(51)]
        public string INFOBANKNAME { get; set; }
        [StringLength(51)]
        public string INFOBANKADDR1 { get; set; }
        [StringLength(51)]
        public string INFOBANKADDR2 { get; set; }
        [StringLength(51)]
        public string CONFBANKNAME { get; set; }
        [StringLength(51)]
        public string CONFBANKADDR1 { get; set; }
        [StringLength(51)]
        public string CONFBANKADDR2 { get; set; }
        public Nullable<Int16> PAYMENTTYPE { get; set; }
        [StringLength(51)]
        public string RAMSBANKNAME { get; set; }
        [StringLength(51)]
        public string RAMSBANKADDR1 { get; set; }
        [StringLength(51)]
        public string RAMSBANKADDR2 { get; set; }
        public Nullable<Int16> EXPINFLAG { get; set; }
        public Nullable<Int16> EXPOUTFLAG { get; set; }
        public Nullable<Int16> INFOBANKCOMMFLAG { get; set; }
        public Nullable<Double> COMMASTBANK { get; set; }
        public Nullable<Double> COMINFOBANK { get; set; }
        [StringLength(51)]
        public string DELIVERYPLACE { get; set; }
        public Nullable<DateTime> DELIVERYDATE { get; set; }
        [StringLength(51)]
        public string DELIVERYADDR { get; set; }
        /// <summary>
        /// The CAPIBLOCK date and its hour, minute and second parts are separate properties, and
        /// nothing here keeps them in step, so each must be set explicitly.
        /// </summary>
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
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
        public Nullable<Int32> CREDITREF { get; set; }
        public Nullable<Double> CREDITTOTAL { get; set; }
        public Nullable<Double> CREDITCRATE { get; set; }
        [StringLength(13)]
        public string FRGTYPCOD { get; set; }
        public Nullable<Int16> STATUS { get; set; }
        public Nullable<Int16> REVOLVING { get; set; }
        public Nullable<Int16> BACKTOBACK { get; set; }
        public Nullable<Int16> STANDBY { get; set; }
        public Nullable<Int16> REDCLAUSE { get; set; }
        public Nullable<Int16> GREENCLAUSE { get; set; }
        public Nullable<Int16> TEXTINC { get; set; }
        /// <summary>
        /// GUID is stored as text capped at 37 characters for validation, and this class checks no
        /// format.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        public Nullable<DateTime> INSTALLDATE { get; set; }
        /// <summary>
        /// LASTINSTALLDATE is not checked against INSTALLDATE, so a last date earlier than the
        /// first is accepted.
        /// </summary>
        public Nullable<DateTime> LASTINSTALLDATE { get; set; }

    }
}
