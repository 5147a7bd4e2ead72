/*
 * Maps each row of a database view or table to an Entity Framework entity whose only key is
 * LOGICALREF, carrying header columns such as codes, references, totals and audit values. The
 * class has no behaviour: data annotations supply the key setting and the string length caps, and
 * all other members are auto-properties. Neither this class nor the line entity beside it, which
 * has an STFICHEREF integer of the same type as this key, declares a navigation property or
 * foreign key, so any link between them must be written into the query.
 */
namespace MELVEREX.Model
{
    using System;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class VW_001_01_STFICHE
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None, Entity Framework sends the LOGICALREF it holds and
        /// never takes one from the database after an insert. A new instance that is left unset
        /// keeps the int default of 0 as its key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<short> GRPCODE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> IOCODE { get; set; }
        /// <summary>
        /// Each StringLength caps the string at that many characters, here 17. Null and empty
        /// strings pass, while an 18-character FICHENO is rejected by Entity Framework validation
        /// on SaveChanges instead of being cut short.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        /// <summary>
        /// DATE_ is a DateTime and FTIME is a separate int column. Nothing in this class combines
        /// them, so a query that orders or filters by both must name each one.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> FTIME { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        [StringLength(17)]
        public string INVNO { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> INVOICEREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> RECVREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> PRODORDERREF { get; set; }
        [StringLength(17)]
        public string PORDERFICHENO { get; set; }
        public Nullable<short> SOURCETYPE { get; set; }
        public Nullable<short> SOURCEINDEX { get; set; }
        public Nullable<int> SOURCEWSREF { get; set; }
        public Nullable<int> SOURCEPOLNREF { get; set; }
        public Nullable<short> SOURCECOSTGRP { get; set; }
        public Nullable<short> DESTTYPE { get; set; }
        public Nullable<short> DESTINDEX { get; set; }
        public Nullable<int> DESTWSREF { get; set; }
        public Nullable<int> DESTPOLNREF { get; set; }
        public Nullable<short> DESTCOSTGRP { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> COMPBRANCH { get; set; }
        public Nullable<short> COMPDEPARTMENT { get; set; }
        public Nullable<short> COMPFACTORY { get; set; }
        public Nullable<short> PRODSTAT { get; set; }
        /// <summary>
        /// These short flag-like columns stay raw numbers here, with no enum or bool conversion.
        /// Code must compare them against numeric values and treat null as a separate case.
        /// </summary>
        public Nullable<short> DEVIR { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> BILLED { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> UPDCURR { get; set; }
        public Nullable<short> INUSE { get; set; }
        public Nullable<short> INVKIND { get; set; }
        /// <summary>
        /// The totals are double?, so C# lifted arithmetic makes GROSSTOTAL + TOTALVAT null
        /// whenever either side is null. Binary doubles also store values such as 0.1 inexactly, so
        /// equality checks on computed totals can fail by a tiny margin.
        /// </summary>
        public Nullable<double> ADDDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTED { get; set; }
        public Nullable<double> ADDEXPENSES { get; set; }
        public Nullable<double> TOTALEXPENSES { get; set; }
        public Nullable<double> TOTALDEPOZITO { get; set; }
        public Nullable<double> TOTALPROMOTIONS { get; set; }
        public Nullable<double> TOTALVAT { get; set; }
        public Nullable<double> GROSSTOTAL { get; set; }
        public Nullable<double> NETTOTAL { get; set; }
        /// <summary>
        /// GENEXP1 to GENEXP6 are six independent columns with the same 51-character cap. The class
        /// offers no collection or indexer over them.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        [StringLength(51)]
        public string GENEXP5 { get; set; }
        [StringLength(51)]
        public string GENEXP6 { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> FICHECNT { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        /// <summary>
        /// The created date and the hour, minute and second shorts beside it are separate columns,
        /// and the modified group below follows the same pattern. Nothing here combines them or
        /// checks their ranges, so a value such as 25 in an hour field is accepted as is.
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
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<short> CANCELLEDACC { get; set; }
        [StringLength(13)]
        public string SHPTYPCOD { get; set; }
        [StringLength(13)]
        public string SHPAGNCOD { get; set; }
        [StringLength(65)]
        public string TRACKNR { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> SHIPINFOREF { get; set; }
        public Nullable<int> DISTORDERREF { get; set; }
        public Nullable<short> SENDCNT { get; set; }
        public Nullable<short> DLVCLIENT { get; set; }
        [StringLength(21)]
        public string DOCTRACKINGNR { get; set; }
        public Nullable<short> ADDTAXCALC { get; set; }
        public Nullable<double> TOTALADDTAX { get; set; }
        [StringLength(17)]
        public string UGIRTRACKINGNO { get; set; }
        public Nullable<int> QPRODFCREF { get; set; }
        public Nullable<int> VAACCREF { get; set; }
        public Nullable<int> VACENTERREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> FROMEXIM { get; set; }
        [StringLength(13)]
        public string FRGTYPCOD { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<int> EXIMWHFCREF { get; set; }
        public Nullable<short> EXIMFCTYPE { get; set; }
        public Nullable<int> MAINSTFCREF { get; set; }
        public Nullable<short> FROMORDWITHPAY { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> UPDTRCURR { get; set; }
        public Nullable<double> TOTALEXADDTAX { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<short> DEDUCTIONPART1 { get; set; }
        public Nullable<short> DEDUCTIONPART2 { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<short> DISPSTATUS { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<short> CANTCREDEDUCT { get; set; }
        public Nullable<System.DateTime> SHIPDATE { get; set; }
        public Nullable<int> SHIPTIME { get; set; }
        public Nullable<short> ENTRUSTDEVIR { get; set; }
        public Nullable<int> RELTRANSFCREF { get; set; }
        public Nullable<short> FROMTRANSFER { get; set; }
        /// <summary>
        /// GUID is held as a string of up to 37 characters, not as System.Guid. C# string equality
        /// is ordinal, so values that differ only in letter case or braces compare unequal in code.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<int> COMPSTFCREF { get; set; }
        public Nullable<int> COMPINVREF { get; set; }
        public Nullable<double> TOTALSERVICES { get; set; }
        [StringLength(25)]
        public string CAMPAIGNCODE { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        public Nullable<short> EINVOICETYP { get; set; }
        public Nullable<short> EINVOICE { get; set; }
        public Nullable<short> NOCALCULATE { get; set; }
        public Nullable<short> PRODORDERTYP { get; set; }
        public Nullable<short> QPRODFCTYP { get; set; }
        public Nullable<System.DateTime> PRINTDATE { get; set; }
        public Nullable<short> PRDORDSLPLNRESERVE { get; set; }
        public Nullable<short> CONTROLINFO { get; set; }
        public Nullable<short> EDESPATCH { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        public Nullable<int> DOCTIME { get; set; }
        public Nullable<short> EDESPSTATUS { get; set; }
        public Nullable<short> PROFILEID { get; set; }
        [StringLength(11)]
        public string DELIVERYCODE { get; set; }
        public Nullable<short> DESTSTATUS { get; set; }
        [StringLength(251)]
        public string CANCELEXP { get; set; }
        [StringLength(251)]
        public string UNDOEXP { get; set; }
        public Nullable<System.DateTime> CANCELDATE { get; set; }
        /// <summary>
        /// None of the string properties here carries a Required attribute, so validation accepts
        /// null for CARIUNVAN and for every other string. Only the 201-character cap is enforced on
        /// this one.
        /// </summary>
        [StringLength(201)]
        public string CARIUNVAN { get; set; }
    }
}
