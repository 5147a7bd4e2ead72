/*
 * Plain data holder for one record with well over a hundred properties and no methods. It has a
 * non-null int key, many nullable short flags and codes, double amounts and rates, int references,
 * dates and length-capped strings. No property is computed from another, so totals such as
 * GROSSTOTAL, TOTALVAT and NETTOTAL hold whatever the writer assigned. String caps apply only when
 * a DataAnnotations validator runs, and null strings pass because none is marked Required.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVOICE
    {
        /// <summary>
        /// LOGICALREF is the only key and the only non-nullable value-type property, so a new
        /// instance starts with LOGICALREF 0 and every other value property null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// GRPCODE and TRCODE are nullable shorts. GetValueOrDefault() reports 0 for a missing
        /// value, which a caller can no longer tell apart from a stored 0.
        /// </summary>
        public Nullable<short> GRPCODE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string FICHENO { get; set; }
        /// <summary>
        /// DATE_ is a DateTime but TIME_ is an int. This class does not merge them, so any full
        /// timestamp has to be assembled by the caller.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> TIME_ { get; set; }
        /// <summary>
        /// DOCODE allows 33 characters against FICHENO's 17. A 20-character value therefore passes
        /// in DOCODE but fails validation in FICHENO.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(33)]
        public string DOCODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string SPECODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> RECVREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<short> SOURCEINDEX { get; set; }
        public Nullable<short> SOURCECOSTGRP { get; set; }
        /// <summary>
        /// CANCELLED, ACCOUNTED, PAIDINCASH and the other short flags are not bool. Values other
        /// than 0 and 1 can be stored, and nothing here restricts them.
        /// </summary>
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> PAIDINCASH { get; set; }
        public Nullable<short> FROMKASA { get; set; }
        public Nullable<short> ENTEGSET { get; set; }
        /// <summary>
        /// The amounts from VAT to NETTOTAL are independent doubles and no arithmetic links them,
        /// so NETTOTAL is not recomputed when GROSSTOTAL or a discount changes. Binary rounding
        /// means checks against recomputed sums need a tolerance.
        /// </summary>
        public Nullable<double> VAT { get; set; }
        public Nullable<double> ADDDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTED { get; set; }
        public Nullable<double> ADDEXPENSES { get; set; }
        public Nullable<double> TOTALEXPENSES { get; set; }
        public Nullable<double> DISTEXPENSE { get; set; }
        public Nullable<double> TOTALDEPOZITO { get; set; }
        public Nullable<double> TOTALPROMOTIONS { get; set; }
        public Nullable<double> VATINCGROSS { get; set; }
        public Nullable<double> TOTALVAT { get; set; }
        public Nullable<double> GROSSTOTAL { get; set; }
        public Nullable<double> NETTOTAL { get; set; }
        /// <summary>
        /// GENEXP1 to GENEXP6 each have a 51-character cap: 51 characters pass and 52 fail
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP1 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP2 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP3 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP4 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP5 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP6 { get; set; }
        public Nullable<double> INTERESTAPP { get; set; }
        /// <summary>
        /// TRCURR, TRRATE and TRNET are separate values. Changing TRRATE alone leaves TRNET as it
        /// was, because no code here recalculates it.
        /// </summary>
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<short> ONLYONEPAYLINE { get; set; }
        public Nullable<int> KASTRANSREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        /// <summary>
        /// PRINTCNT is a short, so an unchecked increment past 32767 wraps to -32768.
        /// </summary>
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> GVATINC { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<int> ADDEXPACCREF { get; set; }
        public Nullable<int> ADDEXPCENTREF { get; set; }
        public Nullable<short> DECPRDIFF { get; set; }
        /// <summary>
        /// The CAPIBLOCK created and modified groups each pair a nullable DateTime with separate
        /// short parts. This class does not combine them or stamp them automatically, so whoever
        /// writes the record must set each field.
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
        /// <summary>
        /// SALESMANREF and the other REF ints are stored by value with no navigation properties. No
        /// referential check happens in this class, so a reference to a nonexistent record is
        /// accepted.
        /// </summary>
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<short> CANCELLEDACC { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(13)]
        public string SHPTYPCOD { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(13)]
        public string SHPAGNCOD { get; set; }
        /// <summary>
        /// TRACKNR allows 65 characters and DOCTRACKINGNR allows 21. The two are not tied together
        /// here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(65)]
        public string TRACKNR { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> SHIPINFOREF { get; set; }
        public Nullable<int> DISTORDERREF { get; set; }
        public Nullable<short> SENDCNT { get; set; }
        public Nullable<short> DLVCLIENT { get; set; }
        public Nullable<int> COSTOFSALEFCREF { get; set; }
        public Nullable<short> OPSTAT { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(21)]
        public string DOCTRACKINGNR { get; set; }
        /// <summary>
        /// TOTALADDTAX and TOTALEXADDTAX are stored separately, and neither is summed from line
        /// data within this class.
        /// </summary>
        public Nullable<double> TOTALADDTAX { get; set; }
        public Nullable<short> PAYMENTTYPE { get; set; }
        public Nullable<double> INFIDX { get; set; }
        public Nullable<short> ACCOUNTEDCNT { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> FROMEXIM { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(13)]
        public string FRGTYPCOD { get; set; }
        public Nullable<short> EXIMFCTYPE { get; set; }
        public Nullable<short> FROMORDWITHPAY { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> DEDUCTIONPART1 { get; set; }
        public Nullable<short> DEDUCTIONPART2 { get; set; }
        public Nullable<double> TOTALEXADDTAX { get; set; }
        public Nullable<short> EXACCOUNTED { get; set; }
        public Nullable<short> FROMBANK { get; set; }
        public Nullable<int> BNTRANSREF { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<short> GRPFIRMTRANS { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<short> CONTROLINFO { get; set; }
        public Nullable<short> POSTRANSFERINFO { get; set; }
        public Nullable<short> TAXFREECHX { get; set; }
        /// <summary>
        /// PASSPORTNO accepts up to 51 characters, and its content is not otherwise validated.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string PASSPORTNO { get; set; }
        /// <summary>
        /// CREDITCARDNO and CREDITCARDNUM both cap at 17 characters. Nothing here keeps them in
        /// step, so writing one leaves the other unchanged.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string CREDITCARDNO { get; set; }
        public Nullable<short> INEFFECTIVECOST { get; set; }
        public Nullable<short> REFLECTED { get; set; }
        public Nullable<int> REFLACCFICHEREF { get; set; }
        public Nullable<short> CANCELLEDREFLACC { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string CREDITCARDNUM { get; set; }
        /// <summary>
        /// APPROVE and APPROVEDATE are independent: setting the flag does not fill the date, and
        /// the date can be set while the flag stays null.
        /// </summary>
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<short> CANTCREDEDUCT { get; set; }
        public Nullable<short> ENTRUST { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        public Nullable<short> EINVOICE { get; set; }
        public Nullable<short> PROFILEID { get; set; }
        /// <summary>
        /// GUID is text capped at 37, which fits the 36-character "D" form of System.Guid but not
        /// the 38-character braced form. GLOBALID separately allows 51 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(37)]
        public string GUID { get; set; }
        public Nullable<short> ESTATUS { get; set; }
        /// <summary>
        /// ESTARTDATE and EENDDATE are not checked for order. EDURATION and EDURATIONTYPE are
        /// stored values, not derived from the two dates.
        /// </summary>
        public Nullable<System.DateTime> ESTARTDATE { get; set; }
        public Nullable<System.DateTime> EENDDATE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string EDESCRIPTION { get; set; }
        public Nullable<double> EDURATION { get; set; }
        public Nullable<short> EDURATIONTYPE { get; set; }
        public Nullable<short> DEVIR { get; set; }
        public Nullable<double> DISTADJPRICEUFRS { get; set; }
        public Nullable<int> COSFCREFUFRS { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<double> TOTALSERVICES { get; set; }
        public Nullable<short> FROMLEASING { get; set; }
        /// <summary>
        /// CANCELEXP and UNDOEXP, like FRGTYPDESC, allow 251 characters, the largest cap in this
        /// class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(251)]
        public string CANCELEXP { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(251)]
        public string UNDOEXP { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string VATEXCEPTREASON { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string CAMPAIGNCODE { get; set; }
        public Nullable<short> CANCELDESPSINV { get; set; }
        public Nullable<short> FROMEXCHDIFF { get; set; }
        public Nullable<short> EXIMVAT { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string SERIALCODE { get; set; }
        public Nullable<short> APPCLDEDUCTLIM { get; set; }
        public Nullable<short> EINVOICETYP { get; set; }
        /// <summary>
        /// VATEXCEPTCODE and ATAXEXCEPTCODE cap at 11 characters, while their matching reason
        /// fields allow 201. A caller must respect each limit separately.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string VATEXCEPTCODE { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string ATAXEXCEPTREASON { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string ATAXEXCEPTCODE { get; set; }
        public Nullable<short> FROMSTAFFOTHEREX { get; set; }
        public Nullable<short> NOCALCULATE { get; set; }
        public Nullable<short> INSTEADOFDESP { get; set; }
        public Nullable<short> OKCFICHE { get; set; }
        /// <summary>
        /// CANCELDATE is independent of the CANCELLED flag, so either can be set without the other.
        /// </summary>
        public Nullable<System.DateTime> CANCELDATE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(251)]
        public string FRGTYPDESC { get; set; }
        public Nullable<int> MARKREF { get; set; }
        /// <summary>
        /// PRINTDATE is not updated together with PRINTCNT; both are written only by whatever code
        /// assigns them.
        /// </summary>
        public Nullable<System.DateTime> PRINTDATE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string DELIVERCODE { get; set; }
    }
}
