/*
 * Maps one slip record with data annotations: LOGICALREF is the key, string columns carry maximum
 * lengths, and nearly every other column is nullable. The class holds data only; its totals,
 * references and flags are set and read elsewhere, and nothing here ties them together, so for
 * example NETTOTAL is not recomputed when a discount column changes.
 */
namespace DRANOREL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class LG_001_01_STFICHE
    {
        /// <summary>
        /// Only [Key] is given, so by Entity Framework's convention, unless configured elsewhere,
        /// this single int key is treated as store-generated on insert, unlike SBT_DOVIZ.DOVIZ_ROW,
        /// which opts out.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short? GRPCODE { get; set; }
        public short? TRCODE { get; set; }
        public short? IOCODE { get; set; }
        /// <summary>
        /// StringLength sets the maximum checked by Entity Framework validation on save: a FICHENO
        /// of 18 characters fails with a validation error, while a save with ValidateOnSaveEnabled
        /// turned off, as EFBatchOperation's Save does, skips the check.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        /// <summary>
        /// Date and time are separate columns (DATE_ with FTIME), as are SHIPDATE with SHIPTIME and
        /// DOCDATE with DOCTIME; nothing in this class combines them.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        [StringLength(17)]
        public string INVNO { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public int? INVOICEREF { get; set; }
        public int? CLIENTREF { get; set; }
        public int? RECVREF { get; set; }
        public int? ACCOUNTREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? PRODORDERREF { get; set; }
        [StringLength(17)]
        public string PORDERFICHENO { get; set; }
        /// <summary>
        /// The SOURCE* and DEST* groups are parallel, each with a type, index, workstation
        /// reference, line reference and cost group, so every source column has a destination twin
        /// of the same type.
        /// </summary>
        public short? SOURCETYPE { get; set; }
        public short? SOURCEINDEX { get; set; }
        public int? SOURCEWSREF { get; set; }
        public int? SOURCEPOLNREF { get; set; }
        public short? SOURCECOSTGRP { get; set; }
        public short? DESTTYPE { get; set; }
        public short? DESTINDEX { get; set; }
        public int? DESTWSREF { get; set; }
        public int? DESTPOLNREF { get; set; }
        public short? DESTCOSTGRP { get; set; }
        public short? FACTORYNR { get; set; }
        public short? BRANCH { get; set; }
        public short? DEPARTMENT { get; set; }
        public short? COMPBRANCH { get; set; }
        public short? COMPDEPARTMENT { get; set; }
        public short? COMPFACTORY { get; set; }
        public short? PRODSTAT { get; set; }
        public short? DEVIR { get; set; }
        public short? CANCELLED { get; set; }
        public short? BILLED { get; set; }
        public short? ACCOUNTED { get; set; }
        public short? UPDCURR { get; set; }
        public short? INUSE { get; set; }
        public short? INVKIND { get; set; }
        /// <summary>
        /// Totals are double?, so C#'s lifted arithmetic applies: GROSSTOTAL + TOTALVAT is null if
        /// either is null, e.g. 100 + null gives null, not 100; GetValueOrDefault() treats a
        /// missing total as 0.
        /// </summary>
        public double? ADDDISCOUNTS { get; set; }
        public double? TOTALDISCOUNTS { get; set; }
        public double? TOTALDISCOUNTED { get; set; }
        public double? ADDEXPENSES { get; set; }
        public double? TOTALEXPENSES { get; set; }
        public double? TOTALDEPOZITO { get; set; }
        public double? TOTALPROMOTIONS { get; set; }
        public double? TOTALVAT { get; set; }
        public double? GROSSTOTAL { get; set; }
        public double? NETTOTAL { get; set; }
        /// <summary>
        /// The four free-text lines GENEXP1 to GENEXP4 share the 51-character limit.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public int? EXTENREF { get; set; }
        public int? PAYDEFREF { get; set; }
        public short? PRINTCNT { get; set; }
        public short? FICHECNT { get; set; }
        public int? ACCFICHEREF { get; set; }
        /// <summary>
        /// Creation and modification stamps are each split into a user, a date and separate hour,
        /// minute and second shorts, so a full moment must be rebuilt from four columns, e.g. the
        /// date plus 14 h, 5 min, 9 s.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int? SALESMANREF { get; set; }
        public short? CANCELLEDACC { get; set; }
        /// <summary>
        /// SHPTYPCOD and SHPAGNCOD allow 13 characters, TRACKNR 17.
        /// </summary>
        [StringLength(13)]
        public string SHPTYPCOD { get; set; }
        [StringLength(13)]
        public string SHPAGNCOD { get; set; }
        [StringLength(17)]
        public string TRACKNR { get; set; }
        public short? GENEXCTYP { get; set; }
        public short? LINEEXCTYP { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public int? SHIPINFOREF { get; set; }
        public int? DISTORDERREF { get; set; }
        public short? SENDCNT { get; set; }
        public short? DLVCLIENT { get; set; }
        [StringLength(21)]
        public string DOCTRACKINGNR { get; set; }
        public short? ADDTAXCALC { get; set; }
        public double? TOTALADDTAX { get; set; }
        [StringLength(17)]
        public string UGIRTRACKINGNO { get; set; }
        public int? QPRODFCREF { get; set; }
        public int? VAACCREF { get; set; }
        public int? VACENTERREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public short? FROMEXIM { get; set; }
        [StringLength(13)]
        public string FRGTYPCOD { get; set; }
        /// <summary>
        /// TRCURR, TRRATE and TRNET are nullable like REPORTRATE and REPORTNET; the class applies
        /// no rate to any amount.
        /// </summary>
        public short? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public int? EXIMWHFCREF { get; set; }
        public short? EXIMFCTYPE { get; set; }
        public int? MAINSTFCREF { get; set; }
        public short? FROMORDWITHPAY { get; set; }
        public int? PROJECTREF { get; set; }
        public int? WFLOWCRDREF { get; set; }
        public short? STATUS { get; set; }
        public short? UPDTRCURR { get; set; }
        public double? TOTALEXADDTAX { get; set; }
        public short? AFFECTCOLLATRL { get; set; }
        public short? DEDUCTIONPART1 { get; set; }
        public short? DEDUCTIONPART2 { get; set; }
        public short? GRPFIRMTRANS { get; set; }
        public short? AFFECTRISK { get; set; }
        public short? DISPSTATUS { get; set; }
        public short? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public short? CANTCREDEDUCT { get; set; }
        public DateTime? SHIPDATE { get; set; }
        public int? SHIPTIME { get; set; }
        public short? ENTRUSTDEVIR { get; set; }
        public int? RELTRANSFCREF { get; set; }
        public short? FROMTRANSFER { get; set; }
        /// <summary>
        /// A Guid formatted with ToString() is 36 characters, within the 37 this column allows;
        /// GLOBALID below allows 51.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public int? COMPSTFCREF { get; set; }
        public int? COMPINVREF { get; set; }
        public double? TOTALSERVICES { get; set; }
        [StringLength(25)]
        public string CAMPAIGNCODE { get; set; }
        public int? OFFERREF { get; set; }
        public short? EINVOICETYP { get; set; }
        public short? EINVOICE { get; set; }
        public short? NOCALCULATE { get; set; }
        /// <summary>
        /// DOCDATE and DOCTIME are nullable columns of their own, apart from DATE_ and FTIME.
        /// </summary>
        public DateTime? DOCDATE { get; set; }
        public int? DOCTIME { get; set; }
        public short? EDESPATCH { get; set; }
        public short? EDESPSTATUS { get; set; }

    }
}
