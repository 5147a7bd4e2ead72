/*
 * Holds a stock-document header and its line records as plain settable properties, grouped as
 * nested types inside RestServisMalzemeFisiEntity. MalzemeFisi carries the header fields,
 * including source and destination references, totals, audit stamps and document flags, and
 * reaches its lines through its TRANSACTIONS property, whose items list holds Item objects. None
 * of the types contains logic: no property validates, converts or derives anything, so totals,
 * dates and line numbers are only as consistent as the code that fills them. Members start at
 * their language defaults: null for strings, objects and nullable types, 0 for ints, and
 * DateTime.MinValue for dates.
 */
using System;
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    /// <summary>
    /// The outer class declares no fields or properties of its own, so an instance carries no data;
    /// other code refers to the record types as RestServisMalzemeFisiEntity.MalzemeFisi,
    /// RestServisMalzemeFisiEntity.TRANSACTIONS and RestServisMalzemeFisiEntity.Item.
    /// </summary>
    public class RestServisMalzemeFisiEntity
    {
        /// <summary>
        /// The constructor does nothing, and the nested types can be created without it, since a
        /// nested class in C# needs no instance of its enclosing class.
        /// </summary>
        public RestServisMalzemeFisiEntity()
        {

        }

        /// <summary>
        /// Every member is a public auto-property with no checks, so a negative reference or an
        /// unexpected flag such as CANCELLED = 7 is stored as given and must be checked by the code
        /// that fills or reads it.
        /// </summary>
        public class MalzemeFisi
        {
            /// <summary>
            /// Non-nullable ints such as this start at 0 when not set, so a zero cannot be told
            /// apart from a value that was never assigned; nothing here enforces uniqueness.
            /// </summary>
            public int INTERNAL_REFERENCE { get; set; }

            public int GROUP { get; set; }

            public int TYPE { get; set; }

            public int IO_TYPE { get; set; }

            public string NUMBER { get; set; }

            /// <summary>
            /// DATE is a non-nullable DateTime, so an unset header reports DateTime.MinValue rather
            /// than null; compare against that value when deciding whether a date was supplied.
            /// </summary>
            public DateTime DATE { get; set; }

            /// <summary>
            /// TIME is a separate int and nothing ties it to the time-of-day part of DATE, so the
            /// two can disagree if only one is filled.
            /// </summary>
            public int TIME { get; set; }

            public string DOC_NUMBER { get; set; }

            public string AUXIL_CODE { get; set; }

            public string AUTH_CODE { get; set; }

            public int CLIENTREF { get; set; }

            public int PRODORDERREF { get; set; }

            public int PORDER_SLP_INRESERVE { get; set; }

            public int PORDER_TYPE { get; set; }

            public int QPROD_TYPE { get; set; }

            public int SOURCE_TYPE { get; set; }

            public int SOURCE_WH { get; set; }

            public int SOURCEWSREF { get; set; }

            public int SRCPOLN_REFERENCE { get; set; }

            /// <summary>
            /// Unlike the int fields around it this is int?, so null means no value was given while
            /// 0 stays a real value; readers need .HasValue or ?? before arithmetic.
            /// </summary>
            public int? SOURCE_COST_GRP { get; set; }

            public int DEST_TYPE { get; set; }

            public int DEST_WH { get; set; }

            public int DESTWSREF { get; set; }

            public int DESTPOLN_REFERENCE { get; set; }

            public int? DEST_COST_GRP { get; set; }

            public int? SOURCE_FACTORY_NR { get; set; }

            public int? SOURCE_DIVISION_NR { get; set; }

            public int? SOURCE_DEPARTMENT_NR { get; set; }

            public int? DEST_DIVISION_NR { get; set; }

            public int? DEST_DEPARTMENT_NR { get; set; }

            public int? DEST_FACTORY { get; set; }

            public int PORDER_STATUS { get; set; }

            public int FY_TRANSFER { get; set; }

            public int CANCELLED { get; set; }

            public int GL_STATUS { get; set; }

            public int XRATE_STATUS { get; set; }

            /// <summary>
            /// Money totals are double?, so sums carry binary rounding: adding 0.1 and 0.2 gives
            /// 0.30000000000000004, so compare totals with a tolerance or round before comparing or
            /// displaying.
            /// </summary>
            public double? ADD_DISCOUNTS { get; set; }

            public double? TOTAL_DISCOUNTS { get; set; }

            public double? TOTAL_DISCOUNTED { get; set; }

            public double? ADD_EXPENSES { get; set; }

            public double? TOTAL_EXPENSES { get; set; }

            public double? TOTAL_DEPOSITED { get; set; }

            public double? TOTAL_PROMOTIONS { get; set; }

            public double? TOTAL_VAT { get; set; }

            /// <summary>
            /// No member computes header totals from the lines in TRANSACTIONS.items, so
            /// TOTAL_GROSS, TOTAL_NET and the other totals match the lines only if the filling code
            /// keeps them in step.
            /// </summary>
            public double? TOTAL_GROSS { get; set; }

            public double? TOTAL_NET { get; set; }

            public double? RC_RATE { get; set; }

            public double? RC_NET { get; set; }

            /// <summary>
            /// TC_CURR is short? here but double? on Item, so copying a line value into the header
            /// needs an explicit cast, which drops any fraction: (short)1.9 becomes 1.
            /// </summary>
            public short? TC_CURR { get; set; }

            public double? TC_RATE { get; set; }

            public double? TC_NET { get; set; }

            public int PRINT_COUNTER { get; set; }

            public DateTime PRINT_DATE { get; set; }

            public int FICHECNT { get; set; }

            public int ACCFICHEREF { get; set; }

            public int CREATED_BY { get; set; }

            /// <summary>
            /// The creation stamp is split into a DateTime plus separate hour, minute and second
            /// ints; 14:05:09 would be stored as 14, 5 and 9, and no range check stops 25 or -1.
            /// </summary>
            public DateTime DATE_CREATED { get; set; }

            public int HOUR_CREATED { get; set; }

            public int MIN_CREATED { get; set; }

            public int SEC_CREATED { get; set; }

            /// <summary>
            /// The modification stamp uses the same split layout as the creation stamp, and nothing
            /// requires it to be later than the creation values.
            /// </summary>
            public int MODIFIED_BY { get; set; }

            public DateTime DATE_MODIFIED { get; set; }

            public int HOUR_MODIFIED { get; set; }

            public int MIN_MODIFIED { get; set; }

            public int SEC_MODIFIED { get; set; }

            public int GL_CANCELLED { get; set; }

            public int? CURRSEL_TOTALS { get; set; }

            public int CURRSEL_DETAILS { get; set; }

            public int TEXTINC { get; set; }

            public int DATA_SITEID { get; set; }

            public int DATA_REFERENCE { get; set; }

            /// <summary>
            /// TRANSACTIONS has no initializer, so it is null on a new header; assign a
            /// TRANSACTIONS whose items list is created before adding lines, otherwise
            /// header.TRANSACTIONS.items.Add(line) throws NullReferenceException.
            /// </summary>
            public TRANSACTIONS TRANSACTIONS { get; set; }

            public int XCNT { get; set; }

            /// <summary>
            /// PFICHEDATE is an int, not a DateTime, and no code here converts between it and DATE.
            /// </summary>
            public int PFICHEDATE { get; set; }

            public int XML_ATTRIBUTE { get; set; }

            public int ADD_TAX_CALC { get; set; }

            public double? TOTAL_ADD_TAX { get; set; }

            public int VA_ACCREF { get; set; }

            public int VA_CENTERREF { get; set; }

            public int FROM_EXIM { get; set; }

            public int PROJECTREF { get; set; }

            public double? TOTALEXADDTAX { get; set; }

            public int AFFECT_COLLATRL { get; set; }

            public int? QPRODFCREF { get; set; }

            public int GRPFIRMTRANS { get; set; }

            /// <summary>
            /// The EXCHINFO_ members repeat several total names from above under a prefix, but
            /// nothing copies or reconciles them with the unprefixed totals.
            /// </summary>
            public int EXCHINFO_INTERNAL_REFERENCE { get; set; }

            public int EXCHINFO_FICHE_REF { get; set; }

            public double? EXCHINFO_ADD_DISCOUNTS { get; set; }

            public double? EXCHINFO_TOTAL_DISCOUNTS { get; set; }

            public double? EXCHINFO_TOTAL_DISCOUNTED { get; set; }

            public double? EXCHINFO_ADD_EXPENSES { get; set; }

            public double? EXCHINFO_TOTAL_EXPENSES { get; set; }

            public double? EXCHINFO_DIST_EXPENSE { get; set; }

            public double? EXCHINFO_TOTAL_DEPOZITO { get; set; }

            public double? EXCHINFO_TOTAL_PROMOTIONS { get; set; }

            public double? EXCHINFO_VAT_INC_GROSS { get; set; }

            public double? EXCHINFO_TOTAL_VAT { get; set; }

            public double? EXCHINFO_GROSS_TOTAL { get; set; }

            public double? EXCHINFO_TOTAL_ADD_TAX { get; set; }

            public double? EXCHINFO_TOTAL_EX_ADD_TAX { get; set; }

            /// <summary>
            /// These EXCHINFO_ members are int while the neighbouring EXCHINFO_ amounts are
            /// double?, so they hold only whole numbers and start at 0 instead of null.
            /// </summary>
            public int EXCHINFO_BAGKUR { get; set; }

            public int EXCHINFO_STOPAJ { get; set; }

            public int EXCHINFO_SSDF { get; set; }

            public int EXCHINFO_BORSA { get; set; }

            public double? EXCHINFO_KOMISYON { get; set; }

            public double? EXCHINFO_KOM_KDV { get; set; }

            public int EXCHINFO_EK1 { get; set; }

            public int EXCHINFO_EK2 { get; set; }

            public int EXCHINFO_EK3 { get; set; }

            public int EXCHINFO_EK4 { get; set; }

            public int EXCHINFO_EK5 { get; set; }

            public int CONTROL_INFO { get; set; }

            public int APPROVE { get; set; }

            /// <summary>
            /// APPROVE_DATE, like SHIP_DATE, DOC_DATE and CANCEL_DATE below, is non-nullable and
            /// reads DateTime.MinValue when never set, so "not approved" cannot be expressed as
            /// null.
            /// </summary>
            public DateTime APPROVE_DATE { get; set; }

            public int ACC_FICHE_SITEID { get; set; }

            public DateTime SHIP_DATE { get; set; }

            public int SHIP_TIME { get; set; }

            public DateTime DOC_DATE { get; set; }

            public int DOC_TIME { get; set; }

            public int AUTOFILL_SLDETAILS { get; set; }

            public int RELTRANSFCREF { get; set; }

            public int FROMTRANSFER { get; set; }

            public int STATUS { get; set; }

            public int LOC_CONTROL_OFF { get; set; }

            public int CANCEL_AUTO_GL_PROC { get; set; }

            public int OFFER_REFERENCE { get; set; }

            public int DEST_STATUS { get; set; }

            public DateTime CANCEL_DATE { get; set; }

            public int CREATE_WHERE { get; set; }

            /// <summary>
            /// GUID is a plain string, not System.Guid; it starts null and its format is not
            /// checked, so Guid.Parse on it throws for null or malformed text.
            /// </summary>
            public string GUID { get; set; }

            public DateTime EBOOK_DOCDATE { get; set; }

            public int EBOOK_NODOCUMENT { get; set; }

            public int EBOOK_DOCTYPE { get; set; }

            public int EBOOK_NOPAY { get; set; }

            public int EDESPATCH { get; set; }

            public int EDESPATCH_PROFILEID { get; set; }

            public int EDESPATCH_STATUS { get; set; }

            public int EINVOICE { get; set; }

            public int EINVOICE_TYPE { get; set; }

            public int EINVOICE_PROFILEID { get; set; }

            public int EINVOICE_STATUS { get; set; }

            /// <summary>
            /// No check keeps EINVOICE_STARTDATE at or before EINVOICE_ENDDATE, and
            /// EINVOICE_DURATION is not derived from the two dates.
            /// </summary>
            public DateTime EINVOICE_STARTDATE { get; set; }

            public DateTime EINVOICE_ENDDATE { get; set; }

            public int EINVOICE_DURATION { get; set; }

            public int EINVOICE_DURATIONTYPE { get; set; }

            /// <summary>
            /// The EARCHIVEDETR_ members are all non-nullable ints, so each reads 0 until assigned
            /// and a missing value looks the same as an explicit zero.
            /// </summary>
            public int EARCHIVEDETR_LOGICALREF { get; set; }

            public int EARCHIVEDETR_STREF { get; set; }

            public int EARCHIVEDETR_EARCHIVESTATUS { get; set; }

            public int EARCHIVEDETR_EARCHIVESTATUSOLD { get; set; }

            public int EARCHIVEDETR_SENDMOD { get; set; }

            public int EARCHIVEDETR_INTPAYMENTTYPE { get; set; }

            public int EARCHIVEDETR_INTPAYMENTDATEORG { get; set; }

            public int EARCHIVEDETR_OCKFICHEDATEORG { get; set; }

            public int EARCHIVEDETR_ISCOMP { get; set; }

            public int EARCHIVEDETR_ISPERCURR { get; set; }

            public int EARCHIVEDETR_INSTEADOFDESP { get; set; }

            /// <summary>
            /// The four footnote strings start null and have no length limit here; code that joins
            /// or prints them should handle null.
            /// </summary>
            public string FOOTNOTE1 { get; set; }

            public string FOOTNOTE2 { get; set; }

            public string FOOTNOTE3 { get; set; }

            public string FOOTNOTE4 { get; set; }


        }

        /// <summary>
        /// Wrapper holding the header's lines; its single member, items, is the only lower-case
        /// property name in these types, which any case-sensitive name matching must respect.
        /// </summary>
        public class TRANSACTIONS
        {
            /// <summary>
            /// items is null until assigned; a List&lt;Item&gt; keeps insertion order, but nothing
            /// links an item's position to its LINE_NUMBER, and duplicate or null entries are
            /// accepted.
            /// </summary>
            public List<Item> items { get; set; }
        }

        /// <summary>
        /// Line record; it holds no reference back to the MalzemeFisi that contains it, so code
        /// walking the lines must keep the header at hand itself.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// This INTERNAL_REFERENCE is separate from the header's property of the same name, and
            /// nothing copies one into the other.
            /// </summary>
            public int INTERNAL_REFERENCE { get; set; }

            public string ITEM_CODE { get; set; }

            public int ITEM_REFERENCE { get; set; }

            public int LINE_TYPE { get; set; }

            public int PREVLINEREF { get; set; }

            public int PREVLINENO { get; set; }

            public int DETLINE { get; set; }

            public int TYPE { get; set; }

            /// <summary>
            /// The line's DATE and TIME are independent of the header's DATE and TIME; nothing
            /// copies them across, so an unset line date reads DateTime.MinValue.
            /// </summary>
            public DateTime DATE { get; set; }

            public int TIME { get; set; }

            public int DETAIL_LEVEL { get; set; }

            public int DISCEXP_CALC { get; set; }

            public int PRORD_SITE { get; set; }

            public int PRORD_REFERENCE { get; set; }

            public int PORDER_SLP_INRESERVE { get; set; }

            public int PRORD_TYPE { get; set; }

            public int QPROD_TYPE { get; set; }

            public int QPROD_ITEM_TYPE { get; set; }

            public int SUBCONTORDERREF { get; set; }

            public int SOURCETYPE { get; set; }

            public int SOURCEINDEX { get; set; }

            public int SOURCECOSTGRP { get; set; }

            public int SOURCEWSREF { get; set; }

            public int SOURCEPOLN_REFERENCE { get; set; }

            public int DESTTYPE { get; set; }

            public int DESTINDEX { get; set; }

            public int DESTCOSTGRP { get; set; }

            public int DESTWSREF { get; set; }

            public int DESTPOLN_REFERENCE { get; set; }

            public int FACTORYNR { get; set; }

            public int IOCODE { get; set; }

            public int STFICHEREF { get; set; }

            /// <summary>
            /// LINE_NUMBER is an int with no link to the item's index in items, so removing a line
            /// leaves the remaining numbers unchanged unless the caller renumbers them.
            /// </summary>
            public int LINE_NUMBER { get; set; }

            public int INVOICEREF { get; set; }

            public int INVOICELNNO { get; set; }

            public int CLIENTREF { get; set; }

            public int ORDTRANSREF { get; set; }

            public int ORDFICHEREF { get; set; }

            public int CENTERREF { get; set; }

            public int ACCOUNTREF { get; set; }

            public int VATACCREF { get; set; }

            public int VATCENTERREF { get; set; }

            public int PRACCREF { get; set; }

            public int PRCENTERREF { get; set; }

            public int PRVATACCREF { get; set; }

            public int PRVATCENREF { get; set; }

            public int PROMREF { get; set; }

            public int PAYDEFREF { get; set; }

            /// <summary>
            /// QUANTITY, PRICE and TOTAL are not derived from one another: TOTAL is 7.5 for a
            /// quantity of 3 at 2.5 only if the caller sets it, and with lifted operators QUANTITY
            /// * PRICE yields null when either is null.
            /// </summary>
            public double? QUANTITY { get; set; }

            public double? PRICE { get; set; }

            public double? TOTAL { get; set; }

            public double? NET_TOTAL { get; set; }

            public double? CURR_PRICE { get; set; }

            public double? PC_PRICE { get; set; }

            public int CURR_TRANS { get; set; }

            public double? TC_XRATE { get; set; }

            public double? RC_XRATE { get; set; }

            public double? TCOST_DISTR { get; set; }

            public double? DISCOUNT_DISTR { get; set; }

            public double? EXPENSE_DISTR { get; set; }

            public double? PROMOTION_DISTR { get; set; }

            public double? DISCOUNT_PERC { get; set; }

            /// <summary>
            /// UNIT_CODE is a string that starts null, while UOMREF and USREF below are ints that
            /// start at 0; nothing here keeps them consistent.
            /// </summary>
            public string UNIT_CODE { get; set; }

            public int UOMREF { get; set; }

            public int USREF { get; set; }

            public string DESCRIPTION { get; set; }

            public double? TC_CURR { get; set; }

            public double? TC_RATE { get; set; }

            /// <summary>
            /// The eight conversion factors are separate properties rather than a collection, so
            /// code that handles all of them must name each one, and any of them may be null.
            /// </summary>
            public double? UNIT_CONV1 { get; set; }

            public double? UNIT_CONV2 { get; set; }

            public double? UNIT_CONV3 { get; set; }

            public double? UNIT_CONV4 { get; set; }

            public double? UNIT_CONV5 { get; set; }

            public double? UNIT_CONV6 { get; set; }

            public double? UNIT_CONV7 { get; set; }

            public double? UNIT_CONV8 { get; set; }

            public double? PLNAMOUNT { get; set; }

            /// <summary>
            /// VAT_INCLUDED is a plain int with no enum, so any integer is accepted; VAT_AMNT and
            /// VAT_BASE are not computed from VAT_PERC here.
            /// </summary>
            public int VAT_INCLUDED { get; set; }

            public double? VAT_PERC { get; set; }

            public double? VAT_AMNT { get; set; }

            public double? VAT_BASE { get; set; }

            public int BILLEDITEM { get; set; }

            public int BILLED { get; set; }

            public int COMPOSITE { get; set; }

            public int RET_COST_TYPE { get; set; }

            public int SOURCELINK { get; set; }

            /// <summary>
            /// RET_COST and the cost members after it are int, unlike the double? PRICE and TOTAL,
            /// so assigning a fractional amount needs a cast that truncates, for example (int)12.75
            /// becomes 12.
            /// </summary>
            public int RET_COST { get; set; }

            public int CURR_RET_COST { get; set; }

            public int OUT_COST { get; set; }

            public int CURR_OUT_COST { get; set; }

            public int RET_QUANTITY { get; set; }

            public int FAREGREF { get; set; }

            public int FA_STATUS { get; set; }

            public int CANCELLED { get; set; }

            public int DISTADDEXP { get; set; }

            public int FADACCREF { get; set; }

            public int FADCENTERREF { get; set; }

            public int FARACCREF { get; set; }

            public int FARCENTERREF { get; set; }

            public int PRICE_ADJUSTMENT { get; set; }

            public int COST_ADJUSTMENT_PR { get; set; }

            public int NEGPRC_ADJUSTMENT { get; set; }

            public int LPRODSTAT { get; set; }

            public int PRDEXPTOTAL { get; set; }

            public int RC_PRJADJUST { get; set; }

            public int RC_COSTADJUST { get; set; }

            public int SALESMANREF { get; set; }

            public int FAPLACCREF { get; set; }

            public int FAPLCENTERREF { get; set; }

            public int DREF { get; set; }

            public int COST_RATE { get; set; }

            public int XPRICEUPD { get; set; }

            public int XPRICE { get; set; }

            public int XREPRATE { get; set; }

            public int DISTCOEF { get; set; }

            public int QC_STATUS { get; set; }

            public int DATA_SITEID { get; set; }

            public int DATA_REFERENCE { get; set; }

            public int XML_ATTRIBUTE { get; set; }

            public int VEND_COMM { get; set; }

            public int PREV_OUT_COST { get; set; }

            public int COSTOFSALEACCREF { get; set; }

            public int PURCHACCREF { get; set; }

            public int COSTOFSALECNTREF { get; set; }

            public int PURCHCENTREF { get; set; }

            public int PREV_OUT_COST_CURR { get; set; }

            public int EU_VAT_AMOUNT { get; set; }

            public int EU_VAT_STATUS { get; set; }

            public int PR_RATE { get; set; }

            public double? ADD_TAX_RATE { get; set; }

            public double? ADD_TAX_CONV_FACT { get; set; }

            public double? ADD_TAX_AMOUNT { get; set; }

            public double? ADD_TAX_PRCOST { get; set; }

            public double? ADD_TAX_RETCOST { get; set; }

            public int ADD_TAX_RETCOSTCURR { get; set; }

            public double? GROSS_U_INFO1 { get; set; }

            public double? GROSS_U_INFO2 { get; set; }

            public int ADD_TAX_PRCOSTCURR { get; set; }

            public int ADD_TAX_ACCREF { get; set; }

            public int ADD_TAX_CENTERREF { get; set; }

            public int ADD_TAX_AMNT_IS_UPD { get; set; }

            public int PLN_STTRANS_PER_NR { get; set; }

            public int PORD_CLS_PLN_AMNT { get; set; }

            public int PLN_STTRANS_REFERENCE { get; set; }

            public int PLN_AMOUNT { get; set; }

            public int INFLATION_IDX { get; set; }

            public int PRDORD_TOT_COEF { get; set; }

            public int DEMPEGGED_AMNT { get; set; }

            public int STDUNIT_COST { get; set; }

            public int STDRPUNIT_COST { get; set; }

            public int INFLDX { get; set; }

            public int COSTDIFF_ACCREF { get; set; }

            public int COSTDIFF_CENREF { get; set; }

            public int ADDTAXDISC_AMNT { get; set; }

            public int EXIM_FILELINENR { get; set; }

            public int PROJECTREF { get; set; }

            public int ORGLINKREF { get; set; }

            public int PORDSYMOUTLN { get; set; }

            public int PRCLISTREF { get; set; }

            public int EXADDTAXRATE { get; set; }

            public int EXADDTAXCONVF { get; set; }

            public int EXADDTAXAREF { get; set; }

            public int EXADDTAXCREF { get; set; }

            public int OTHRADDTAXAREF { get; set; }

            public int OTHRADDTAXCREF { get; set; }

            public int EXADDTAXAMNT { get; set; }

            public int AFFECT_COLLATRL { get; set; }

            public int VARIANTREF { get; set; }

            public int CANCONFIG { get; set; }

            public double? EDT_PRICE { get; set; }

            public int EDT_CURR { get; set; }

            /// <summary>
            /// The EXCLINE_ members mirror line amounts under a prefix and mix double? and int
            /// types; none is computed from PRICE, TOTAL or the VAT fields.
            /// </summary>
            public int EXCLINE_INTERNAL_REFERENCE { get; set; }

            public int EXCLINE_TRANS_REF { get; set; }

            public double? EXCLINE_PRICE { get; set; }

            public double? EXCLINE_TOTAL { get; set; }

            public int EXCLINE_DIST_COST { get; set; }

            public int EXCLINE_DIST_DISC { get; set; }

            public int EXCLINE_DIST_EXP { get; set; }

            public int EXCLINE_DIST_PROM { get; set; }

            public double? EXCLINE_VAT_AMOUNT { get; set; }

            public double? EXCLINE_VAT_MATRAH { get; set; }

            public double? EXCLINE_LINE_NET { get; set; }

            public int EXCLINE_DIST_ADD_EXP { get; set; }

            public int EXCLINE_NET_DISC_AMOUNT { get; set; }

            public int EXCLINE_VAT_CALC_DIFF { get; set; }

            public double? EXCLINE_EU_VAT_AMOUNT { get; set; }

            public double? EXCLINE_ADD_TAX_AMOUNT { get; set; }

            public double? EXCLINE_ADD_TAX_CONV_FACT { get; set; }

            public double? EXCLINE_ADD_TAX_DISC_AMOUNT { get; set; }

            public double? EXCLINE_EX_ADD_TAX_AMOUNT { get; set; }

            public int EXCLINE_EX_ADD_TAX_CONVF { get; set; }

            public double? ADD_TAX_VAT_MATRAH { get; set; }

            public double? EXCLINE_ADD_TAX_VAT_MATRAH { get; set; }

            public int RELTRANSLNREF { get; set; }

            public int FROMTRANSFER { get; set; }

            public int MAIN_MT_REFERENCE { get; set; }

            public int MAIN_MT_SITEID { get; set; }

            public int PRCLISTTYPE { get; set; }

            public int FAPROFITACCREF { get; set; }

            public int FAPROFITCENTREF { get; set; }

            public int FALOSSACCREF { get; set; }

            public int FALOSSCENTREF { get; set; }

            /// <summary>
            /// INF_DATE is non-nullable, so a line without one reads DateTime.MinValue.
            /// </summary>
            public DateTime INF_DATE { get; set; }

            public int DEST_STATUS { get; set; }

            public int REGTYPREF { get; set; }

            public int PUBLICCOUNTRYREF { get; set; }

            public int FUTURE_MONTH_COUNT { get; set; }

            /// <summary>
            /// FUTURE_MONTH_BEGDATE is an int while FUTURE_MONTH_ENDDATE below is a DateTime, so
            /// the pair cannot be compared without a conversion that no code here provides.
            /// </summary>
            public int FUTURE_MONTH_BEGDATE { get; set; }

            public DateTime FUTURE_MONTH_ENDDATE { get; set; }

            public int QC_TRANSFER_REF { get; set; }

            public int QC_TRANSFER_AMOUNT { get; set; }

            public int FA_KKEG_AMOUNT { get; set; }

            public int KKEGACCREF { get; set; }

            public int KKEGCENREF { get; set; }

            public int KKEGVATACCREF { get; set; }

            public int KKEGVATCENREF { get; set; }

            public int EXPRACCREF { get; set; }

            public int EXPRCNTRREF { get; set; }

            /// <summary>
            /// Like the other int members, MIDDLEMAN_EXP_TYPE defaults to 0 and has no accepted
            /// range defined here.
            /// </summary>
            public int MIDDLEMAN_EXP_TYPE { get; set; }
        }
    }
}
