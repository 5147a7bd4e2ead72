/*
 * Declares Entity Framework entity classes, each a flat row shape with no logic: an int LOGICALREF
 * marked as the key, and nullable value-type or string columns for everything else. No class holds
 * another class's type; rows point at other rows only through plain int? fields ending in REF,
 * which the model neither checks nor loads. String columns carry StringLength caps, which Entity
 * Framework uses as the column size and as a validation limit. The classes derive no values and
 * keep no links between fields, so each field is read and written through Entity Framework exactly
 * as stored.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;
using Newtonsoft.Json.Linq;
namespace MELVEREX.Model
{
    /// <summary>
    /// One row per LOGICALREF with ten numbered free-text slots plus INTELDESC, each capped at 51
    /// characters and each nullable on its own.
    /// </summary>
    public class LG_001_01_INVOICEINTEL
    {
        /// <summary>
        /// With a single int property marked [Key], Entity Framework's conventions treat the value
        /// as store-generated, so a new instance holds 0 until SaveChanges returns the database
        /// value.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Plain int? references with no navigation property: Entity Framework neither joins nor
        /// validates them, so a query that needs the referenced row must join on this number
        /// itself.
        /// </summary>
        public int? INVOICEREF { get; set; }
        public int? CLIENTREF { get; set; }
        /// <summary>
        /// A null string passes the StringLength check; a 52-character value fails validation
        /// before any write to the database.
        /// </summary>
        [StringLength(51)]
        public string INVOICEINFO1 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO2 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO3 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO4 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO5 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO6 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO7 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO8 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO9 { get; set; }
        [StringLength(51)]
        public string INVOICEINFO10 { get; set; }
        [StringLength(51)]
        public string INTELDESC { get; set; }
        /// <summary>
        /// Nullable, so a missing line number reads as null rather than 0; code sorting on it must
        /// decide where null rows fall.
        /// </summary>
        public short? LINENUM { get; set; }
    }
    /// <summary>
    /// Holds twelve in/out double? pairs plus ONHAND and averages for one ITEMREF and WSREF on a
    /// DATE_; the class keeps no sum between these fields, so ONHAND is whatever was stored, not a
    /// value derived from the pairs.
    /// </summary>
    public class LG_001_01_ITMWSTOT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? WSREF { get; set; }
        /// <summary>
        /// The trailing underscore is part of the property name, and by Entity Framework convention
        /// the column name comes from the property name, so renaming it changes the column it maps
        /// to unless a mapping elsewhere overrides it.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        /// <summary>
        /// Each of these pairs is an independent double?, so null and 0 stay distinct; code adding
        /// them must choose how to treat null, as C# lifted addition turns 5 + null into null.
        /// </summary>
        public double? PLNPRODIN { get; set; }
        public double? PLNPRODOUT { get; set; }
        public double? PLNOTHERIN { get; set; }
        public double? PLNOTHEROUT { get; set; }
        public double? PLNWHOUSEIN { get; set; }
        public double? PLNWHOUSEOUT { get; set; }
        public double? ACTPRODIN { get; set; }
        public double? ACTPRODOUT { get; set; }
        public double? ACTOTHERIN { get; set; }
        public double? ACTOTHEROUT { get; set; }
        public double? ACTWHOUSEIN { get; set; }
        public double? ACTWHOUSEOUT { get; set; }
        public double? ONHAND { get; set; }
        public DateTime? LASTTRDATE { get; set; }
        public double? TRANSFERRED { get; set; }
        public double? AVGVALUE { get; set; }
        public double? AVGCURRVAL { get; set; }
    }
    /// <summary>
    /// Small row of a branch number with LSTJNDATE and LSTJNUMBER kept side by side.
    /// </summary>
    public class LG_001_01_JOURNAL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? BRANCHNR { get; set; }
        /// <summary>
        /// Stored as int? rather than DateTime?, so no date conversion happens in the model; the
        /// class gives the number no meaning of its own.
        /// </summary>
        public int? LSTJNDATE { get; set; }
        public int? LSTJNUMBER { get; set; }
    }
    /// <summary>
    /// Detail rows tied to a card and a cash transaction through CARDREF and CASHTRANSREF, each
    /// carrying an account, centre and project reference with a DISTRATE and amount fields.
    /// </summary>
    public class LG_001_01_KSDISTDETLINES
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public int? CASHTRANSREF { get; set; }
        public short? LINENR { get; set; }
        public short? CSDISTTEMPLINE { get; set; }
        public int? ACCREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? PROJECTREF { get; set; }
        /// <summary>
        /// A plain double? with no range check here, so any value the database holds is accepted as
        /// is.
        /// </summary>
        public double? DISTRATE { get; set; }
        public DateTime? DATE_ { get; set; }
        public short? TRCODE { get; set; }
        public short? BRANCH { get; set; }
        public short? DEPARTMENT { get; set; }
        public double? AMOUNT { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public short? TRCURR { get; set; }
        /// <summary>
        /// Kept as a short? like the other type and status codes; the model places no limit on
        /// which numbers may appear.
        /// </summary>
        public short? SIGN { get; set; }
        public short? LINEEXCTYP { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public short? DISTTEMPLNTYP { get; set; }
    }
    /// <summary>
    /// The widest class here, one row per LOGICALREF with amounts in several currencies, VAT and
    /// deduction fields, and creation and modification stamps; every column except the key may be
    /// null.
    /// </summary>
    public class LG_001_01_KSLINES
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public int? VCARDREF { get; set; }
        public int? TRANSREF { get; set; }
        public int? ACCREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? CSACCREF { get; set; }
        public int? CSCENTERREF { get; set; }
        /// <summary>
        /// Time of day is not inside DATE_: it is kept in separate HOUR_ and MINUTE_ shorts, so
        /// building a full timestamp means combining all three fields.
        /// </summary>
        public DateTime? DATE_ { get; set; }
        public short? HOUR_ { get; set; }
        public short? MINUTE_ { get; set; }
        public short? TRCODE { get; set; }
        public short? BRANCH { get; set; }
        public short? DEPARTMENT { get; set; }
        public short? DESTBRANCH { get; set; }
        public short? DESTDEPARTMENT { get; set; }
        /// <summary>
        /// Each string has its own cap, from 11 for SPECODE up to 201 for LINEEXP; a value that
        /// passes one field's limit can still fail another's.
        /// </summary>
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        [StringLength(51)]
        public string CUSTTITLE { get; set; }
        [StringLength(201)]
        public string LINEEXP { get; set; }
        public double? AMOUNT { get; set; }
        public double? REPORTRATE { get; set; }
        public double? REPORTNET { get; set; }
        public double? TRRATE { get; set; }
        public double? TRNET { get; set; }
        public short? TRCURR { get; set; }
        public short? SIGN { get; set; }
        public short? ACCOUNTED { get; set; }
        public short? CANCELLED { get; set; }
        public int? ACCFICHEREF { get; set; }
        public short? PRINTCNT { get; set; }
        /// <summary>
        /// Creation and modification stamps are split into a DateTime? plus hour, minute and second
        /// shorts, so each part can be null on its own.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The name is spelled CREADEDDATE, unlike the neighbouring CREATED fields; since the
        /// column comes from the property name, correcting the spelling would point it at a
        /// different column unless mapped explicitly.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short? CANCELLEDACC { get; set; }
        public short? GENEXCTYP { get; set; }
        public short? LINEEXCTYP { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public short? GPOPTYPE { get; set; }
        public double? GPINCOMETACRAT { get; set; }
        public double? GPFUNDSHARERAT { get; set; }
        [StringLength(17)]
        public string GPPLATE { get; set; }
        public int? GPTAXACC { get; set; }
        public int? GPFUNDACC { get; set; }
        [StringLength(51)]
        public string GPADDR { get; set; }
        public double? SMMVATRATE { get; set; }
        public int? SMMVATACREF { get; set; }
        public int? SMMVATCENTREF { get; set; }
        [StringLength(33)]
        public string SMMDOCODE { get; set; }
        public double? INFIDX { get; set; }
        [StringLength(17)]
        public string TRANGRPNO { get; set; }
        public short? TRANGRPLINENO { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public short? VATINC { get; set; }
        public double? VATRAT { get; set; }
        public int? VATACCREF { get; set; }
        public double? VATTOT { get; set; }
        public int? PROJECTREF { get; set; }
        public int? CSTRANSREF { get; set; }
        public short? STATUS { get; set; }
        public int? WFLOWCRDREF { get; set; }
        public short? AFFECTCOLLATRL { get; set; }
        public short? GRPFIRMTRANS { get; set; }
        [StringLength(17)]
        public string TRANNO { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public short? AFFECTRISK { get; set; }
        public short? REFLECTED { get; set; }
        public int? REFLACCFICHEREF { get; set; }
        public short? CANCELLEDREFLACC { get; set; }
        [StringLength(12)]
        public string TAXNR { get; set; }
        public short? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        [StringLength(12)]
        public string TCKNO { get; set; }
        public short? ISPERSCOMP { get; set; }
        public short? EXIMTYPE { get; set; }
        public int? EXIMFILEREF { get; set; }
        public short? EXIMPROCNR { get; set; }
        public short? EIDISTFLNNR { get; set; }
        public short? EISRVDSTTYP { get; set; }
        public short? EXIMDISTTYP { get; set; }
        public int? SALESMANREF { get; set; }
        public DateTime? DOCDATE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        public int? OFFERREF { get; set; }
        public int? EMFLINEREF { get; set; }
        public short? CANDEDUCT { get; set; }
        public short? DEDUCTIONPART1 { get; set; }
        public short? DEDUCTIONPART2 { get; set; }
        public short? UNDERDEDUCTLIMIT { get; set; }
        public double? VATDEDUCTRATE { get; set; }
        public int? VATDEDUCTACCREF { get; set; }
        public int? VATDEDUCTOTHACCREF { get; set; }
        public int? VATDEDUCTCENREF { get; set; }
        public int? VATDEDUCTOTHCENREF { get; set; }
        public short? CANTCREDEDUCT { get; set; }
        public short? CLTRCURR { get; set; }
        public double? CLTRRATE { get; set; }
        public double? CLTRNET { get; set; }
        public double? BRUTAMOUNT { get; set; }
        public double? NETAMOUNT { get; set; }
        public double? BRUTAMOUNTTR { get; set; }
        public double? NETAMOUNTTR { get; set; }
        public double? BRUTAMOUNTREP { get; set; }
        public double? NETAMOUNTREP { get; set; }
        public short? CRCARDWZD { get; set; }
    }
    /// <summary>
    /// One row per document, with type, reference, number, date and description fields, plus four
    /// PARAM slots.
    /// </summary>
    public class LG_001_01_LDXRECDELREQ
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? DOCTYPE { get; set; }
        public int? DOCREF { get; set; }
        public short? DOCTRCODE { get; set; }
        [StringLength(26)]
        public string DOCNUMBER { get; set; }
        public DateTime? DOCDATE { get; set; }
        [StringLength(25)]
        public string DOCAUXCODE { get; set; }
        [StringLength(51)]
        public string DOCDESC { get; set; }
        [StringLength(25)]
        public string ARPLID { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        /// <summary>
        /// PARAM1 and PARAM3 are int? while PARAM2 and PARAM4 are strings capped at 25, so the
        /// slots cannot be filled interchangeably.
        /// </summary>
        public int? PARAM1 { get; set; }
        [StringLength(25)]
        public string PARAM2 { get; set; }
        public int? PARAM3 { get; set; }
        [StringLength(25)]
        public string PARAM4 { get; set; }
    }
    /// <summary>
    /// Keeps two parallel sets of stamps for one record, LOGO-prefixed and CRM-prefixed, each split
    /// into a date and separate hour, minute and second shorts.
    /// </summary>
    public class LG_001_01_MBSCRMRELP
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? RECTYPE { get; set; }
        public int? LOGOREF { get; set; }
        /// <summary>
        /// Like the other split stamps, a complete time needs the date plus its three shorts; any
        /// of them may be null without the others being null.
        /// </summary>
        public DateTime? LOGOCREATEDDATE { get; set; }
        public short? LOGOCREATEDHOUR { get; set; }
        public short? LOGOCREATEDMIN { get; set; }
        public short? LOGOCREATEDSEC { get; set; }
        public DateTime? LOGOMODIFIEDDATE { get; set; }
        public short? LOGOMODIFIEDHOUR { get; set; }
        public short? LOGOMODIFIEDMIN { get; set; }
        public short? LOGOMODIFIEDSEC { get; set; }
        /// <summary>
        /// The cap allows up to 41 characters; a shorter value is stored as given by this model.
        /// </summary>
        [StringLength(41)]
        public string CRMGUID { get; set; }//CHAR(41)
        public DateTime? CRMCREATEDDATE { get; set; }
        public short? CRMCREATEDHOUR { get; set; }
        public short? CRMCREATEDMIN { get; set; }
        public short? CRMCREATEDSEC { get; set; }
        public DateTime? CRMMODIFIEDDATE { get; set; }
        public short? CRMMODIFIEDHOUR { get; set; }
        public short? CRMMODIFIEDMIN { get; set; }
        public short? CRMMODIFIEDSEC { get; set; }
    }
    /// <summary>
    /// One row per FICHEREF holding X-suffixed double? totals; no field here is computed from
    /// another, so consistency among them is up to whatever writes the row.
    /// </summary>
    public class LG_001_01_ORDFEXCH
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? FICHEREF { get; set; }
        /// <summary>
        /// Every total is a separate nullable double, so an absent value and a zero amount stay
        /// distinguishable.
        /// </summary>
        public double? ADDDISCOUNTSX { get; set; }
        public double? TOTALDISCOUNTSX { get; set; }
        public double? TOTALDISCOUNTEDX { get; set; }
        public double? ADDEXPENSESX { get; set; }
        public double? TOTALEXPENSESX { get; set; }
        public double? DISTEXPENSEX { get; set; }
        public double? TOTALDEPOZITOX { get; set; }
        public double? TOTALPROMOTIONSX { get; set; }
        public double? VATINCGROSSX { get; set; }
        public double? TOTALVATX { get; set; }
        public double? GROSSTOTALX { get; set; }
        public double? TOTALADDTAXX { get; set; }
        public double? TOTALEXADDTAXX { get; set; }
        public double? BAGKURX { get; set; }
        public double? STOPAJX { get; set; }
        public double? SSDFX { get; set; }
        public double? BORSAX { get; set; }
        public double? KOMISYONX { get; set; }
        public double? KOMKDVX { get; set; }
        public double? EK1X { get; set; }
        public double? EK2X { get; set; }
        public double? EK3X { get; set; }
        public double? EK4X { get; set; }
        public double? EK5X { get; set; }
        public double? TOTALSERVICESX { get; set; }
        public double? ADDEXPENSESVATX { get; set; }
        public double? TOTALEXPENSESVATX { get; set; }
    }
    /// <summary>
    /// Line counterpart of the header class above, tied to a line through TRANSREF and holding
    /// X-suffixed per-line amounts, all double?.
    /// </summary>
    public class LG_001_01_ORDLINEEXCH
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Only a number; nothing in the model makes a line row exist for it or ties it to the
        /// header class's FICHEREF.
        /// </summary>
        public int? TRANSREF { get; set; }
        public double? PRICEX { get; set; }
        public double? TOTALX { get; set; }
        public double? DISTCOSTX { get; set; }
        public double? DISTDISCX { get; set; }
        public double? DISTEXPX { get; set; }
        public double? DISTPROMX { get; set; }
        public double? VATAMNTX { get; set; }
        public double? VATMATRAHX { get; set; }
        public double? LINENETX { get; set; }
        public double? DISTADDEXPX { get; set; }
        public double? NETDISCAMNTX { get; set; }
        public double? VATCALCDIFFX { get; set; }
        public double? EUVATAMOUNTX { get; set; }
        public double? ADDTAXAMOUNTX { get; set; }
        public double? ADDTAXCONVFACTX { get; set; }
        public double? ADDTAXDISCAMOUNTX { get; set; }
        public double? EXADDTAXAMNTX { get; set; }
        public double? EXADDTAXCONVFX { get; set; }
        public double? ADDTAXVATMATRAHX { get; set; }
        public double? DISTEXPVATX { get; set; }
    }
    /// <summary>
    /// Links one row to purchase order, sale order, parent, item, unit and variant rows through
    /// int? references, with MEETAMNT and MAINMEETAMNT amounts and line numbering fields.
    /// </summary>
    public class LG_001_01_ORDPEGGING
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// References to purchase order line and header are stored separately, so the model does
        /// not stop a line reference from belonging to another header.
        /// </summary>
        public int? PURORDLNREF { get; set; }
        public int? PURORDFREF { get; set; }
        public short? PARENTTYPE { get; set; }
        public int? PARENTREF { get; set; }
        public short? ITEMALTER { get; set; }
        public int? ITEMREF { get; set; }
        public int? UNITREF { get; set; }
        public int? MAINITEMREF { get; set; }
        public int? MAINUNITREF { get; set; }
        public double? MEETAMNT { get; set; }
        public double? MAINMEETAMNT { get; set; }
        public int? SUPPLIERREF { get; set; }
        public int? CUSTREF { get; set; }
        public short? LINETYPE { get; set; }
        public short? DETLINE { get; set; }
        /// <summary>
        /// PREVLINEREF and PREVLINENO point to an earlier line by key and by number; the model
        /// keeps no check that the two agree.
        /// </summary>
        public int? PREVLINEREF { get; set; }
        public short? PREVLINENO { get; set; }
        /// <summary>
        /// The underscore is part of the property name and thus of the column name by convention;
        /// rename it only together with an explicit column mapping.
        /// </summary>
        public short? LINENO_ { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? VARIANTREF { get; set; }
        public int? MAINVARIANTREF { get; set; }
        public int? SALEORDFREF { get; set; }
    }
}
