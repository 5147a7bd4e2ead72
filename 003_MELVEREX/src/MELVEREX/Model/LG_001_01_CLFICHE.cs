/*
 * Maps one row of a database table to an Entity Framework entity keyed by LOGICALREF, with a
 * nullable property per column and [StringLength] caps that Entity Framework validation checks on
 * SaveChanges. There is no method or computed property, so DEBIT, CREDIT, REPDEBIT and REPCREDIT
 * are stored exactly as assigned and never recalculated from one another. Like LG_001_01_BNFLINE
 * it has no navigation properties, so CLCARDREF, BANKACCREF and the other REF columns are plain
 * ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_01_CLFICHE
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// FICHENO accepts up to 17 characters. The attribute limits only length, so neither
        /// uniqueness nor format of the number is checked here.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        [StringLength(11)]
        public string SPECCODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        /// <summary>
        /// GENEXP1 to GENEXP4 each allow 51 characters on their own. Longer text must be split or
        /// cut by the caller, because validation rejects a value that is too long instead of
        /// truncating it.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<double> REPDEBIT { get; set; }
        public Nullable<double> REPCREDIT { get; set; }
        /// <summary>
        /// As in LG_001_01_BNFLINE, the created and modified moments each span a DateTime column
        /// plus three short columns for hour, minute and second.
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
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<int> INVOREF { get; set; }
        public Nullable<int> CASHACCREF { get; set; }
        public Nullable<int> CASHCENREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> CANCELLEDACC { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        /// <summary>
        /// TIME is an int kept apart from DATE_, and the model declares no unit or range for it, so
        /// any int value passes.
        /// </summary>
        public Nullable<int> TIME { get; set; }
        public Nullable<int> CLCARDREF { get; set; }
        public Nullable<int> BANKACCREF { get; set; }
        public Nullable<int> BNACCREF { get; set; }
        public Nullable<int> BNCENTERREF { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<int> POSCOMMACCREF { get; set; }
        public Nullable<int> POSCOMMCENREF { get; set; }
        public Nullable<int> POINTCOMMACCREF { get; set; }
        public Nullable<int> POINTCOMMCENREF { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<int> POSTERMINALNR { get; set; }
        [StringLength(17)]
        public string POSTERMINALNUM { get; set; }
        /// <summary>
        /// APPROVE and APPROVEDATE are set separately, and nothing here fills APPROVEDATE when
        /// APPROVE changes.
        /// </summary>
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> CSTRANSREF { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        public Nullable<short> DEVIR { get; set; }
    }
}
