/*
 * Maps one row of a database table to an Entity Framework entity. Every column is a public
 * auto-property, LOGICALREF is the key, and Entity Framework validation checks the [StringLength]
 * caps on the text columns before SaveChanges writes a row. Every column except the key is
 * nullable, so a property left null is written as NULL rather than as zero or an empty string. The
 * class has no logic and no shared state: a context fills instances from query results and writes
 * back whatever values callers assign.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    /// <summary>
    /// No navigation property or ForeignKey attribute is declared, so to Entity Framework the
    /// integer columns ending in REF are plain numbers, and any join on them has to be written out
    /// in a query.
    /// </summary>
    public class LG_001_01_BNFLINE
    {
        /// <summary>
        /// Entity Framework tracks instances by this key, so attaching two instances with the same
        /// LOGICALREF to one context throws. As a non-nullable int it is 0 on a new instance until
        /// set.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Null and 0 are different values here, so a filter such as BANKREF == 0 does not match
        /// rows where the column is NULL.
        /// </summary>
        public Nullable<int> BANKREF { get; set; }
        public Nullable<int> BNACCREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> BNACCOUNTREF { get; set; }
        public Nullable<int> BNCENTERREF { get; set; }
        public Nullable<int> VIRMANREF { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        /// <summary>
        /// Short columns hold -32768 to 32767. Assigning an int needs an explicit cast, which wraps
        /// in an unchecked context: (short)40000 becomes -25536.
        /// </summary>
        public Nullable<short> TRANSTYPE { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> SIGN { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<short> LINENR { get; set; }
        /// <summary>
        /// SPECODE holds up to 11 characters. A 12-character value makes SaveChanges throw
        /// DbEntityValidationException while validation is enabled, and null or an empty string
        /// passes.
        /// </summary>
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string TRANNO { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        /// <summary>
        /// The attribute rejects a value longer than 201 characters rather than truncating it, so
        /// longer text must be cut before assignment to save without a validation error.
        /// </summary>
        [StringLength(201)]
        public string LINEEXP { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> TRCURR { get; set; }
        /// <summary>
        /// AMOUNT and the rate and net columns after it are stored independently. The class
        /// computes nothing, so TRNET does not change when AMOUNT or TRRATE changes, and each must
        /// be set by the caller.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        /// <summary>
        /// The created moment spans four columns, a DateTime plus hour, minute and second as
        /// shorts, and the modified columns below follow the same pattern. A full time rebuilt from
        /// hour 14, minute 5 and second 9 is 14:05:09 on the stored date, and nothing here fills
        /// these columns automatically.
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
        public Nullable<short> CANCELLED { get; set; }
        [StringLength(17)]
        public string CLBNBRANCHNO { get; set; }
        [StringLength(51)]
        public string CLBNACCOUNTNO { get; set; }
        [StringLength(21)]
        public string BNTRACKINGNO { get; set; }
        public Nullable<short> TRNSTATE { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> DISCFLAG { get; set; }
        public Nullable<double> DISCRATE { get; set; }
        public Nullable<double> VATRATE { get; set; }
        public Nullable<double> ARCLOSEAMOUNT { get; set; }
        public Nullable<int> DISCACCREF { get; set; }
        public Nullable<int> DISCCENREF { get; set; }
        public Nullable<int> VATRACCREF { get; set; }
        public Nullable<int> VATRCENREF { get; set; }
        public Nullable<int> PAYMENTREF { get; set; }
        public Nullable<short> BANKPROCTYPE { get; set; }
        public Nullable<short> BANKPROCCODE { get; set; }
        public Nullable<System.DateTime> TRANSDUEDATE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> OPSTAT { get; set; }
        public Nullable<double> INFIDX { get; set; }
        [StringLength(31)]
        public string EXIMFICHENO { get; set; }
        public Nullable<short> BNTRANVATINC { get; set; }
        public Nullable<double> BNTRANVATRAT { get; set; }
        public Nullable<int> BNTRANVATACCREF { get; set; }
        public Nullable<int> BNTRANVATCENREF { get; set; }
        public Nullable<double> BNTRANVATTOT { get; set; }
        [StringLength(121)]
        public string CHEQINFO { get; set; }
        public Nullable<int> EXIMINFOREF { get; set; }
        public Nullable<double> EXIMINFOPAR { get; set; }
        public Nullable<int> EXCREREF { get; set; }
        public Nullable<short> CRCARDWZD { get; set; }
        public Nullable<short> COMSTYPE { get; set; }
        public Nullable<int> PROVISIONREF { get; set; }
        public Nullable<short> TRANGRPLINENO { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<System.DateTime> TRANGRPDATE { get; set; }
        [StringLength(17)]
        public string TRANGRPNO { get; set; }
        [StringLength(25)]
        public string BANKREFNR { get; set; }
        [StringLength(17)]
        public string CUSTOMDOCNR { get; set; }
        public Nullable<int> DABLNREF { get; set; }
        public Nullable<int> TRANSREF { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<int> COLLATROLLREF { get; set; }
        public Nullable<int> COLLATTRNREF { get; set; }
        public Nullable<int> COLLATCARDREF { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<short> BNCRSOURCE { get; set; }
        public Nullable<int> BNCRREF { get; set; }
        public Nullable<short> BNCRLNTYPE { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<int> CSTRANSREF { get; set; }
        public Nullable<short> REFLECTED { get; set; }
        public Nullable<int> REFLACCFICHEREF { get; set; }
        /// <summary>
        /// Only the length is checked, not the format, so any text of up to 51 characters passes
        /// validation.
        /// </summary>
        [StringLength(51)]
        public string IBAN { get; set; }
        [StringLength(25)]
        public string BANKBRANCHS { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS { get; set; }
        public Nullable<short> COSTOWNER { get; set; }
        [StringLength(25)]
        public string COSTACCOUNT { get; set; }
        public Nullable<int> COSTACCREF { get; set; }
        public Nullable<double> COSTTOT { get; set; }
        public Nullable<double> BSMVTOT { get; set; }
        public Nullable<int> BNTRCOSTACCREF { get; set; }
        public Nullable<int> BNTRCOSTCENREF { get; set; }
        public Nullable<int> BNBSMVACCREF { get; set; }
        public Nullable<int> BNBSMVCENREF { get; set; }
        public Nullable<double> REPCOSTTOT { get; set; }
        public Nullable<double> REPBSMVTOT { get; set; }
        public Nullable<double> TRCOSTTOT { get; set; }
        public Nullable<double> TRBSMVTOT { get; set; }
        public Nullable<short> CLTRCURR { get; set; }
        public Nullable<double> CLTRRATE { get; set; }
        public Nullable<double> CLTRNET { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> BNINTACCREF { get; set; }
        public Nullable<int> BNINTCENREF { get; set; }
        public Nullable<int> BNKKDFACCREF { get; set; }
        public Nullable<int> BNKKDFCENREF { get; set; }
        public Nullable<int> BNFINCOSTACCREF { get; set; }
        public Nullable<int> BNFINCOSTCENREF { get; set; }
        public Nullable<short> DBS { get; set; }
        /// <summary>
        /// LG_001_01_CLFLINE and LG_001_01_CLFICHE are entities of this model, but these columns
        /// are bare nullable ints, so loading the matching row takes a separate query or an
        /// explicit join on its key.
        /// </summary>
        public Nullable<int> CLFLINEREF { get; set; }
        public Nullable<int> KKBLOCKEDREF { get; set; }
        public Nullable<int> CLFICHEREF { get; set; }
        public Nullable<int> CRELETTERREF { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        public Nullable<short> BNTRANCOSTTOTINC { get; set; }
        public Nullable<int> CRCARDFCREF { get; set; }
        public Nullable<int> CCPAYTRREF { get; set; }
        public Nullable<int> EMFLINEREF { get; set; }
        /// <summary>
        /// GUID is stored as text of at most 37 characters, not as a System.Guid, so comparisons
        /// are string comparisons and any parsing is up to the caller.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// DOCDATE and DATE_ are independent columns. Either may be null, and nothing here keeps
        /// them in step.
        /// </summary>
        public Nullable<System.DateTime> DOCDATE { get; set; }
    }
}
