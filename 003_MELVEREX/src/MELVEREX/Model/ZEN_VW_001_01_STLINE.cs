/*
 * Holds one row as a flat set of properties that Entity Framework 6 maps by name to columns. The
 * class has no methods, so it only carries data between a query or SaveChanges and the code that
 * uses it. LOGICALREF is the key and the only non-nullable value. Every other number and date is
 * Nullable, so a null column materializes as null instead of failing. String properties carry
 * StringLength limits that EF validation checks on save, and the later groups under their own
 * header comments add more text and id columns to the same row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    /// <summary>
    /// No Table or Column attributes appear, so table and column names come from EF conventions and
    /// any fluent configuration on the context. Renaming a property changes the column it binds to.
    /// </summary>
    public class ZEN_VW_001_01_STLINE
    {
        /// <summary>
        /// The caller supplies this value; the database does not generate it. EF puts whatever the
        /// property holds into the INSERT, so an instance left at the int default of 0 is inserted
        /// with key 0. With default tracking, rows sharing a LOGICALREF resolve to a single
        /// instance in one context, so a query returning two rows with equal keys yields the first
        /// row's values twice.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// The reference and code columns from here on are Nullable, and null means the column held
        /// no value. Reading .Value on null throws InvalidOperationException. GetValueOrDefault()
        /// returns 0, which cannot be told apart from a stored 0.
        /// </summary>
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<int> PREVLINEREF { get; set; }
        public Nullable<short> PREVLINENO { get; set; }
        public Nullable<short> DETLINE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        /// <summary>
        /// A Nullable DateTime, so a row without a date reads as null, not DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> FTIME { get; set; }
        public Nullable<short> GLOBTRANS { get; set; }
        public Nullable<short> CALCTYPE { get; set; }
        public Nullable<int> PRODORDERREF { get; set; }
        public Nullable<short> SOURCETYPE { get; set; }
        public Nullable<short> SOURCEINDEX { get; set; }
        public Nullable<short> SOURCECOSTGRP { get; set; }
        public Nullable<int> SOURCEWSREF { get; set; }
        public Nullable<int> SOURCEPOLNREF { get; set; }
        public Nullable<short> DESTTYPE { get; set; }
        public Nullable<short> DESTINDEX { get; set; }
        public Nullable<short> DESTCOSTGRP { get; set; }
        public Nullable<int> DESTWSREF { get; set; }
        public Nullable<int> DESTPOLNREF { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        public Nullable<short> IOCODE { get; set; }
        public Nullable<int> STFICHEREF { get; set; }
        public Nullable<short> STFICHELNNO { get; set; }
        public Nullable<int> INVOICEREF { get; set; }
        public Nullable<short> INVOICELNNO { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> ORDTRANSREF { get; set; }
        public Nullable<int> ORDFICHEREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> VATACCREF { get; set; }
        public Nullable<int> VATCENTERREF { get; set; }
        public Nullable<int> PRACCREF { get; set; }
        public Nullable<int> PRCENTERREF { get; set; }
        public Nullable<int> PRVATACCREF { get; set; }
        public Nullable<int> PRVATCENREF { get; set; }
        public Nullable<int> PROMREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        /// <summary>
        /// StringLength sets only a maximum. EF validation on SaveChanges rejects a value longer
        /// than 17 characters with a DbEntityValidationException, while null and empty strings
        /// pass. The same rule holds for every StringLength below, each with its own limit.
        /// </summary>
        [StringLength(17)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string DELVRYCODE { get; set; }
        /// <summary>
        /// Arithmetic on these Nullable&lt;double&gt; values is lifted: if either operand is null,
        /// the result is null. So AMOUNT * PRICE with PRICE null gives null, not 0. A comparison
        /// such as AMOUNT &gt; 0 is false when AMOUNT is null.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> PRICE { get; set; }
        public Nullable<double> TOTAL { get; set; }
        public Nullable<short> PRCURR { get; set; }
        public Nullable<double> PRPRICE { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> DISTCOST { get; set; }
        public Nullable<double> DISTDISC { get; set; }
        public Nullable<double> DISTEXP { get; set; }
        public Nullable<double> DISTPROM { get; set; }
        public Nullable<double> DISCPER { get; set; }
        /// <summary>
        /// A text longer than 251 characters fails validation on save and is not cut short, so
        /// callers filling it from free input have to shorten it first.
        /// </summary>
        [StringLength(251)]
        public string LINEEXP { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        /// <summary>
        /// The eight UINFO columns are separate properties, not a collection, so code that treats
        /// them alike has to name each one, and each can be null on its own.
        /// </summary>
        public Nullable<double> UINFO1 { get; set; }
        public Nullable<double> UINFO2 { get; set; }
        public Nullable<double> UINFO3 { get; set; }
        public Nullable<double> UINFO4 { get; set; }
        public Nullable<double> UINFO5 { get; set; }
        public Nullable<double> UINFO6 { get; set; }
        public Nullable<double> UINFO7 { get; set; }
        public Nullable<double> UINFO8 { get; set; }
        public Nullable<double> PLNAMOUNT { get; set; }
        public Nullable<short> VATINC { get; set; }
        public Nullable<double> VAT { get; set; }
        public Nullable<double> VATAMNT { get; set; }
        public Nullable<double> VATMATRAH { get; set; }
        public Nullable<int> BILLEDITEM { get; set; }
        public Nullable<short> BILLED { get; set; }
        public Nullable<short> CPSTFLAG { get; set; }
        public Nullable<short> RETCOSTTYPE { get; set; }
        public Nullable<int> SOURCELINK { get; set; }
        public Nullable<double> RETCOST { get; set; }
        public Nullable<double> RETCOSTCURR { get; set; }
        public Nullable<double> OUTCOST { get; set; }
        public Nullable<double> OUTCOSTCURR { get; set; }
        public Nullable<double> RETAMOUNT { get; set; }
        public Nullable<int> FAREGREF { get; set; }
        public Nullable<short> FAATTRIB { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<double> LINENET { get; set; }
        public Nullable<double> DISTADDEXP { get; set; }
        public Nullable<int> FADACCREF { get; set; }
        public Nullable<int> FADCENTERREF { get; set; }
        public Nullable<int> FARACCREF { get; set; }
        public Nullable<int> FARCENTERREF { get; set; }
        public Nullable<double> DIFFPRICE { get; set; }
        public Nullable<double> DIFFPRCOST { get; set; }
        public Nullable<short> DECPRDIFF { get; set; }
        public Nullable<short> LPRODSTAT { get; set; }
        public Nullable<double> PRDEXPTOTAL { get; set; }
        public Nullable<double> DIFFREPPRICE { get; set; }
        public Nullable<double> DIFFPRCRCOST { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> FAPLACCREF { get; set; }
        public Nullable<int> FAPLCENTERREF { get; set; }
        [StringLength(25)]
        public string OUTPUTIDCODE { get; set; }
        public Nullable<int> DREF { get; set; }
        public Nullable<double> COSTRATE { get; set; }
        public Nullable<short> XPRICEUPD { get; set; }
        public Nullable<double> XPRICE { get; set; }
        public Nullable<double> XREPRATE { get; set; }
        public Nullable<double> DISTCOEF { get; set; }
        public Nullable<short> TRANSQCOK { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> POLINEREF { get; set; }
        public Nullable<int> PLNSTTRANSREF { get; set; }
        public Nullable<short> NETDISCFLAG { get; set; }
        public Nullable<double> NETDISCPERC { get; set; }
        public Nullable<double> NETDISCAMNT { get; set; }
        public Nullable<double> VATCALCDIFF { get; set; }
        public Nullable<int> CONDITIONREF { get; set; }
        public Nullable<int> DISTORDERREF { get; set; }
        public Nullable<int> DISTORDLINEREF { get; set; }
        /// <summary>
        /// The five numbered columns are separate properties. A null in one slot says nothing about
        /// the others, so code scanning them has to check all five.
        /// </summary>
        public Nullable<int> CAMPAIGNREFS1 { get; set; }
        public Nullable<int> CAMPAIGNREFS2 { get; set; }
        public Nullable<int> CAMPAIGNREFS3 { get; set; }
        public Nullable<int> CAMPAIGNREFS4 { get; set; }
        public Nullable<int> CAMPAIGNREFS5 { get; set; }
        public Nullable<int> POINTCAMPREF { get; set; }
        public Nullable<double> CAMPPOINT { get; set; }
        public Nullable<int> PROMCLASITEMREF { get; set; }
        public Nullable<int> CMPGLINEREF { get; set; }
        public Nullable<int> PLNSTTRANSPERNR { get; set; }
        public Nullable<double> PORDCLSPLNAMNT { get; set; }
        public Nullable<double> VENDCOMM { get; set; }
        public Nullable<double> PREVIOUSOUTCOST { get; set; }
        public Nullable<int> COSTOFSALEACCREF { get; set; }
        public Nullable<int> PURCHACCREF { get; set; }
        public Nullable<int> COSTOFSALECNTREF { get; set; }
        public Nullable<int> PURCHCENTREF { get; set; }
        public Nullable<double> PREVOUTCOSTCURR { get; set; }
        public Nullable<double> ABVATAMOUNT { get; set; }
        public Nullable<int> ABVATSTATUS { get; set; }
        public Nullable<double> PRRATE { get; set; }
        public Nullable<double> ADDTAXRATE { get; set; }
        public Nullable<double> ADDTAXCONVFACT { get; set; }
        public Nullable<double> ADDTAXAMOUNT { get; set; }
        public Nullable<double> ADDTAXPRCOST { get; set; }
        public Nullable<double> ADDTAXRETCOST { get; set; }
        public Nullable<double> ADDTAXRETCOSTCURR { get; set; }
        public Nullable<double> GROSSUINFO1 { get; set; }
        public Nullable<double> GROSSUINFO2 { get; set; }
        public Nullable<double> ADDTAXPRCOSTCURR { get; set; }
        public Nullable<int> ADDTAXACCREF { get; set; }
        public Nullable<int> ADDTAXCENTERREF { get; set; }
        public Nullable<short> ADDTAXAMNTISUPD { get; set; }
        public Nullable<double> INFIDX { get; set; }
        public Nullable<int> ADDTAXCOSACCREF { get; set; }
        public Nullable<int> ADDTAXCOSCNTREF { get; set; }
        public Nullable<double> PREVIOUSATAXPRCOST { get; set; }
        public Nullable<double> PREVATAXPRCOSTCURR { get; set; }
        public Nullable<double> PRDORDTOTCOEF { get; set; }
        public Nullable<double> DEMPEGGEDAMNT { get; set; }
        public Nullable<double> STDUNITCOST { get; set; }
        public Nullable<double> STDRPUNITCOST { get; set; }
        public Nullable<int> COSTDIFFACCREF { get; set; }
        public Nullable<int> COSTDIFFCENREF { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<double> ADDTAXDISCAMOUNT { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        [StringLength(31)]
        public string EXIMFICHENO { get; set; }
        public Nullable<short> EXIMFCTYPE { get; set; }
        public Nullable<short> TRANSEXPLINE { get; set; }
        public Nullable<short> INSEXPLINE { get; set; }
        public Nullable<int> EXIMWHFCREF { get; set; }
        public Nullable<int> EXIMWHLNREF { get; set; }
        public Nullable<int> EXIMFILEREF { get; set; }
        public Nullable<short> EXIMPROCNR { get; set; }
        public Nullable<short> EISRVDSTTYP { get; set; }
        public Nullable<int> MAINSTLNREF { get; set; }
        public Nullable<short> MADEOFSHRED { get; set; }
        public Nullable<short> FROMORDWITHPAY { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> DORESERVE { get; set; }
        /// <summary>
        /// These three groups each run from 1 to 4 as separate columns, next to the single
        /// POINTCAMPREF, CAMPPOINT and CMPGLINEREF columns above. The class links no slot to any
        /// other.
        /// </summary>
        public Nullable<int> POINTCAMPREFS1 { get; set; }
        public Nullable<int> POINTCAMPREFS2 { get; set; }
        public Nullable<int> POINTCAMPREFS3 { get; set; }
        public Nullable<int> POINTCAMPREFS4 { get; set; }
        public Nullable<double> CAMPPOINTS1 { get; set; }
        public Nullable<double> CAMPPOINTS2 { get; set; }
        public Nullable<double> CAMPPOINTS3 { get; set; }
        public Nullable<double> CAMPPOINTS4 { get; set; }
        public Nullable<int> CMPGLINEREFS1 { get; set; }
        public Nullable<int> CMPGLINEREFS2 { get; set; }
        public Nullable<int> CMPGLINEREFS3 { get; set; }
        public Nullable<int> CMPGLINEREFS4 { get; set; }
        public Nullable<int> PRCLISTREF { get; set; }
        public Nullable<short> PORDSYMOUTLN { get; set; }
        /// <summary>
        /// MONTH_ and YEAR_ are stored short values next to DATE_. The class computes neither from
        /// the date, so they are only as consistent as the data that fills them.
        /// </summary>
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<double> EXADDTAXRATE { get; set; }
        public Nullable<double> EXADDTAXCONVF { get; set; }
        public Nullable<int> EXADDTAXAREF { get; set; }
        public Nullable<int> EXADDTAXCREF { get; set; }
        public Nullable<int> OTHRADDTAXAREF { get; set; }
        public Nullable<int> OTHRADDTAXCREF { get; set; }
        public Nullable<double> EXADDTAXAMNT { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<short> ALTPROMFLAG { get; set; }
        public Nullable<short> EIDISTFLNNR { get; set; }
        public Nullable<short> EXIMTYPE { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> CANDEDUCT { get; set; }
        public Nullable<double> OUTREMAMNT { get; set; }
        public Nullable<double> OUTREMCOST { get; set; }
        public Nullable<double> OUTREMCOSTCURR { get; set; }
        public Nullable<int> REFLVATACCREF { get; set; }
        public Nullable<int> REFLVATOTHACCREF { get; set; }
        public Nullable<int> PARENTLNREF { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<short> INEFFECTIVECOST { get; set; }
        public Nullable<double> ADDTAXVATMATRAH { get; set; }
        public Nullable<int> REFLACCREF { get; set; }
        public Nullable<int> REFLOTHACCREF { get; set; }
        public Nullable<int> CAMPPAYDEFREF { get; set; }
        public Nullable<System.DateTime> FAREGBINDDATE { get; set; }
        public Nullable<int> RELTRANSLNREF { get; set; }
        public Nullable<short> FROMTRANSFER { get; set; }
        public Nullable<double> COSTDISTPRICE { get; set; }
        public Nullable<double> COSTDISTREPPRICE { get; set; }
        /// <summary>
        /// The UFRS-suffixed columns from here to PROUTCOSTCRUFRSDIFF form a second set beside the
        /// cost and price columns above. Each is an independent property, and nothing here copies
        /// or derives one set from the other.
        /// </summary>
        public Nullable<double> DIFFPRICEUFRS { get; set; }
        public Nullable<double> DIFFREPPRICEUFRS { get; set; }
        public Nullable<double> OUTCOSTUFRS { get; set; }
        public Nullable<double> OUTCOSTCURRUFRS { get; set; }
        public Nullable<double> DIFFPRCOSTUFRS { get; set; }
        public Nullable<double> DIFFPRCRCOSTUFRS { get; set; }
        public Nullable<double> RETCOSTUFRS { get; set; }
        public Nullable<double> RETCOSTCURRUFRS { get; set; }
        public Nullable<double> OUTREMCOSTUFRS { get; set; }
        public Nullable<double> OUTREMCOSTCURRUFRS { get; set; }
        public Nullable<double> INFIDXUFRS { get; set; }
        public Nullable<double> ADJPRICEUFRS { get; set; }
        public Nullable<double> ADJREPPRICEUFRS { get; set; }
        public Nullable<double> ADJPRCOSTUFRS { get; set; }
        public Nullable<double> ADJPRCRCOSTUFRS { get; set; }
        public Nullable<double> COSTDISTPRICEUFRS { get; set; }
        public Nullable<double> COSTDISTREPPRICEUFRS { get; set; }
        public Nullable<int> PURCHACCREFUFRS { get; set; }
        public Nullable<int> PURCHCENTREFUFRS { get; set; }
        public Nullable<int> COSACCREFUFRS { get; set; }
        public Nullable<int> COSCNTREFUFRS { get; set; }
        public Nullable<double> PROUTCOSTUFRSDIFF { get; set; }
        public Nullable<double> PROUTCOSTCRUFRSDIFF { get; set; }
        public Nullable<short> UNDERDEDUCTLIMIT { get; set; }
        /// <summary>
        /// GLOBALID and GUID are plain strings, not System.Guid, so EF does no parsing. A Guid
        /// formatted with ToString() gives 36 characters and fits the 37-character limit on GUID,
        /// and any other string within that length is accepted too.
        /// </summary>
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<short> DEDUCTIONPART1 { get; set; }
        public Nullable<short> DEDUCTIONPART2 { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(41)]
        public string SPECODE2 { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        public Nullable<int> OFFTRANSREF { get; set; }
        /// <summary>
        /// VATEXCEPTREASON and VATEXCEPTCODE, like ATAXEXCEPTREASON and ATAXEXCEPTCODE, are
        /// separate properties. No rule here requires one when the other is set.
        /// </summary>
        [StringLength(201)]
        public string VATEXCEPTREASON { get; set; }
        [StringLength(101)]
        public string PLNDEFSERILOTNO { get; set; }
        public Nullable<double> PLNUNRSRVAMOUNT { get; set; }
        public Nullable<double> PORDCLSPLNUNRSRVAMNT { get; set; }
        public Nullable<short> LPRODRSRVSTAT { get; set; }
        public Nullable<short> FALINKTYPE { get; set; }
        [StringLength(11)]
        public string DEDUCTCODE { get; set; }
        public Nullable<short> UPDTHISLINE { get; set; }
        [StringLength(11)]
        public string VATEXCEPTCODE { get; set; }
        [StringLength(17)]
        public string PORDERFICHENO { get; set; }
        public Nullable<int> QPRODFCREF { get; set; }
        public Nullable<int> RELTRANSFCREF { get; set; }
        [StringLength(201)]
        public string ATAXEXCEPTREASON { get; set; }
        [StringLength(11)]
        public string ATAXEXCEPTCODE { get; set; }
        public Nullable<short> PRODORDERTYP { get; set; }
        public Nullable<int> SUBCONTORDERREF { get; set; }
        public Nullable<short> QPRODFCTYP { get; set; }
        public Nullable<short> PRDORDSLPLNRESERVE { get; set; }
        public Nullable<System.DateTime> INFDATE { get; set; }
        public Nullable<short> DESTSTATUS { get; set; }

        //Cari bilgileri
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        /// <summary>
        /// The string groups that follow are filled from the same row as the columns above, so each
        /// is null when the row has no value for it. StringLength still applies to them on save.
        /// </summary>
        [StringLength(201)]
        public string CARI_UNVAN2 { get; set; }
        [StringLength(17)]
        public string CARI_KODU { get; set; }
        /// <summary>
        /// CARI_VN and TCKNO are strings capped at 16 characters, so leading zeros survive.
        /// StringLength checks only the length, so neither digits nor format is validated.
        /// </summary>
        [StringLength(16)]
        public string CARI_VN { get; set; }
        [StringLength(31)]
        public string CARI_VD { get; set; }
        [StringLength(16)]
        public string TCKNO { get; set; }
        [StringLength(51)]
        public string TELNRS1 { get; set; }
        [StringLength(51)]
        public string TELNRS2 { get; set; }
        [StringLength(201)]
        public string ADDR1 { get; set; }
        [StringLength(201)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        /// <summary>
        /// Only the 251-character length is checked. No email format attribute is applied, so any
        /// text within that length passes validation.
        /// </summary>
        [StringLength(251)]
        public string EMAILADDR { get; set; }
        [StringLength(51)]
        public string FAXNR { get; set; }

        //Stok bilgileri
        [StringLength(51)]
        public string STOK_ADI { get; set; }
        /// <summary>
        /// STOK_KODU is capped at 25 characters, while the name fields around it allow 51 or 201.
        /// </summary>
        [StringLength(25)]
        public string STOK_KODU { get; set; }
        [StringLength(51)]
        public string STOK_ADI2 { get; set; }
        [StringLength(201)]
        public string STOK_ADI3 { get; set; }
        [StringLength(201)]
        public string STOK_ADI4 { get; set; }
        /// <summary>
        /// No StringLength is set, so validation puts no cap on its length. The class stores the
        /// text as given without parsing or checking it, so callers that need its content have to
        /// read it themselves and handle null.
        /// </summary>
        public string ITEM_CONTENT_JSON { get; set; }

        //Malzeme bilgileri
        [StringLength(11)]
        public string MBD_KODU { get; set; }
        [StringLength(51)]
        public string MBD_ADI { get; set; }
        /// <summary>
        /// As a Nullable&lt;short&gt;, this can only hold -32768 to 32767. Assigning a larger int
        /// needs an explicit cast, which wraps in an unchecked context: (short)40000 becomes
        /// -25536.
        /// </summary>
        public Nullable<short> MBD_ANA_BIRIM { get; set; }

        //Tüp Bilgileri
        public Nullable<int> TUP_STOK_ID { get; set; }
        /// <summary>
        /// These strings allow up to 500 characters each, the widest limits in the class apart from
        /// the uncapped ones.
        /// </summary>
        [StringLength(500)]
        public string TUP_BARKOD { get; set; }
        [StringLength(500)]
        public string TUP_ENT_SERI_NO { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_TORSARO { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_URETICI { get; set; }
        /// <summary>
        /// TUP_SAHIBI_ID and the TUP_SAHIBI text below are independent properties, as are the other
        /// id and text columns in this group. Setting an id does not update any text, so code that
        /// changes one has to set the other itself.
        /// </summary>
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
        [StringLength(250)]
        public string EK_BARKOD { get; set; }
        /// <summary>
        /// TUP_SON_DURUM_DEPO_ID is a short while TUP_SON_DURUM_MUSTERI_ID is an int, so the two
        /// accept different ranges of values.
        /// </summary>
        public Nullable<short> TUP_HAREKET_DURUM_ID { get; set; }
        public Nullable<short> TUP_SON_DURUM_DEPO_ID { get; set; }
        public Nullable<int> TUP_SON_DURUM_MUSTERI_ID { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        [StringLength(250)]
        public string TUP_HAREKET_DURUM_ADI { get; set; }
        [StringLength(201)]
        public string TUP_SON_DURUM_MUSTERI { get; set; }
        /// <summary>
        /// The last text column carries its own 51-character limit. As everywhere in the class, the
        /// limit is checked only when EF validates on save, not when the property is assigned.
        /// </summary>
        [StringLength(51)]
        public string TUP_SON_DURUM_DEPO { get; set; }

        //Satır İndirim Yüzdelik
        public string INDIRIM_SATIRLARI { get; set; }
    }
}
