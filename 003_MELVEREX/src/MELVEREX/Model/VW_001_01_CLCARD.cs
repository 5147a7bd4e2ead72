/*
 * Holds one record per instance as a flat set of properties keyed by LOGICALREF, with Entity
 * Framework data annotations supplying the key, its non-generated value and the maximum string
 * lengths. The class has no methods or navigation properties, so reading, validation and saving
 * all happen in whatever context maps it, and fields ending in REF arrive only as plain integers.
 * Every property except the key is nullable or a string. A row with empty columns therefore loads
 * without error, and a new instance starts with LOGICALREF at 0 and everything else null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CLCARD
    {
        /// <summary>
        /// Key marks LOGICALREF as the identity EF uses to track instances.
        /// DatabaseGeneratedOption.None tells EF the store does not create the value, so a record
        /// added through a context must have LOGICALREF set beforehand. Two instances with the same
        /// value cannot be tracked by one context at once.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Int16? matches a small integer column. Null stands for a null column value, and nothing
        /// outside -32768 to 32767 can be held.
        /// </summary>
        public Int16? ACTIVE { get; set; }
        public Int16? CARDTYPE { get; set; }
        /// <summary>
        /// StringLength caps the number of characters checked by validation. For CODE, a
        /// 17-character value passes and an 18-character one fails. Null passes, because
        /// StringLength does not require a value.
        /// </summary>
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(201)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// ADDR1 and ADDR2 are separate columns of up to 201 characters each, and nothing here
        /// joins them, so code that shows a whole address must combine them itself.
        /// </summary>
        [StringLength(201)]
        public string ADDR1 { get; set; }
        [StringLength(201)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(11)]
        public string POSTCODE { get; set; }
        /// <summary>
        /// TELNRS1 and TELNRS2 get no format check beyond the 51-character limit, so any text
        /// within that length is accepted.
        /// </summary>
        [StringLength(51)]
        public string TELNRS1 { get; set; }
        [StringLength(51)]
        public string TELNRS2 { get; set; }
        [StringLength(51)]
        public string FAXNR { get; set; }
        [StringLength(16)]
        public string TAXNR { get; set; }
        [StringLength(31)]
        public string TAXOFFICE { get; set; }
        [StringLength(21)]
        public string INCHARGE { get; set; }
        /// <summary>
        /// DISCRATE is a nullable double, so null differs from 0, and arithmetic on it follows
        /// binary floating-point rounding.
        /// </summary>
        public double? DISCRATE { get; set; }
        /// <summary>
        /// EXTENREF and PAYMENTREF have no navigation property or foreign-key attribute. Loading
        /// this class never brings in another record, so a caller has to query by the number.
        /// </summary>
        public int? EXTENREF { get; set; }
        public int? PAYMENTREF { get; set; }
        [StringLength(251)]
        public string EMAILADDR { get; set; }
        [StringLength(101)]
        public string WEBADDR { get; set; }
        /// <summary>
        /// WARNMETHOD is only a number here. No rule in the class links it to WARNEMAILADDR or
        /// WARNFAXNR, so the three may be set or null in any mix.
        /// </summary>
        public Int16? WARNMETHOD { get; set; }
        [StringLength(251)]
        public string WARNEMAILADDR { get; set; }
        [StringLength(16)]
        public string WARNFAXNR { get; set; }
        public Int16? CLANGUAGE { get; set; }
        [StringLength(33)]
        public string VATNR { get; set; }
        public Int16? BLOCKED { get; set; }
        /// <summary>
        /// Bank data comes as numbered columns rather than a collection. The suffix 1, 2 or 3 ties
        /// BANKBRANCHS, BANKACCOUNTS and the later bank fields of the same position together only
        /// by name.
        /// </summary>
        [StringLength(17)]
        public string BANKBRANCHS1 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS2 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS3 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS1 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS2 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS3 { get; set; }
        [StringLength(13)]
        public string DELIVERYMETHOD { get; set; }

        /// <summary>
        /// DELIVERYMETHOD and DELIVERYFIRM share a 13-character limit, so a 14-character value
        /// fails validation.
        /// </summary>
        [StringLength(13)]
        public string DELIVERYFIRM { get; set; }
        public Int16? CCURRENCY { get; set; }
        public Int16? TEXTINC { get; set; }
        public Int16? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string EDINO { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Int16? PAYMENTPROC { get; set; }
        public Int16? CRATEDIFFPROC { get; set; }
        public int? WFSTATUS { get; set; }
        [StringLength(17)]
        public string PPGROUPCODE { get; set; }
        public int? PPGROUPREF { get; set; }
        [StringLength(31)]
        public string TAXOFFCODE { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(51)]
        public string DISTRICT { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }

        /// <summary>
        /// ORDSEND, DSPSEND and INVSEND each repeat one pattern: a numeric method, an email string
        /// of up to 251 characters and a fax string of up to 16. Each group is stored and validated
        /// independently.
        /// </summary>
        public Int16? ORDSENDMETHOD { get; set; }
        [StringLength(251)]
        public string ORDSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string ORDSENDFAXNR { get; set; }
        public Int16? DSPSENDMETHOD { get; set; }
        [StringLength(251)]
        public string DSPSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string DSPSENDFAXNR { get; set; }
        public Int16? INVSENDMETHOD { get; set; }
        [StringLength(251)]
        public string INVSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string INVSENDFAXNR { get; set; }
        public Int16? SUBSCRIBERSTAT { get; set; }
        [StringLength(17)]
        public string SUBSCRIBEREXT { get; set; }
        [StringLength(25)]
        public string AUTOPAIDBANK { get; set; }
        public Int16? PAYMENTTYPE { get; set; }
        public int? LASTSENDREMLEV { get; set; }
        public int? EXTACCESSFLAGS { get; set; }
        /// <summary>
        /// The four FORMAT fields are separate nullable small integers, so setting the format of
        /// one channel changes nothing in the others.
        /// </summary>
        public Int16? ORDSENDFORMAT { get; set; }
        public Int16? DSPSENDFORMAT { get; set; }
        public Int16? INVSENDFORMAT { get; set; }
        public Int16? REMSENDFORMAT { get; set; }
        [StringLength(17)]
        public string STORECREDITCARDNO { get; set; }
        public Int16? CLORDFREQ { get; set; }
        public Int16? ORDDAY { get; set; }
        [StringLength(25)]
        public string LOGOID { get; set; }
        public Int16? LIDCONFIRMED { get; set; }
        [StringLength(25)]
        public string EXPREGNO { get; set; }
        [StringLength(33)]
        public string EXPDOCNO { get; set; }
        public int? EXPBUSTYPREF { get; set; }
        public Int16? INVPRINTCNT { get; set; }
        public Int16? PIECEORDINFLICT { get; set; }
        public Int16? COLLECTINVOICING { get; set; }
        public Int16? EBUSDATASENDTYPE { get; set; }
        public int? INISTATUSFLAGS { get; set; }
        public Int16? SLSORDERSTATUS { get; set; }
        public Int16? SLSORDERPRICE { get; set; }
        public Int16? LTRSENDMETHOD { get; set; }
        /// <summary>
        /// LTRSENDEMAILADDR is held to the same 251-character limit as the other send addresses,
        /// and only its length is checked.
        /// </summary>
        [StringLength(251)]
        public string LTRSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string LTRSENDFAXNR { get; set; }
        public Int16? LTRSENDFORMAT { get; set; }
        public Int16? IMAGEINC { get; set; }
        [StringLength(18)]
        public string CELLPHONE { get; set; }
        public Int16? SAMEITEMCODEUSE { get; set; }

        /// <summary>
        /// STATECODE allows 13 characters and STATENAME 41; nothing here keeps the two consistent
        /// with each other.
        /// </summary>
        [StringLength(13)]
        public string STATECODE { get; set; }
        [StringLength(41)]
        public string STATENAME { get; set; }

        /// <summary>
        /// WFLOWCRDREF and PARENTCLREF are plain integers. Any hierarchy they describe has to be
        /// walked by repeated queries, since the class has no parent or child navigation.
        /// </summary>
        public int? WFLOWCRDREF { get; set; }
        public int? PARENTCLREF { get; set; }
        public int? LOWLEVELCODES1 { get; set; }
        public int? LOWLEVELCODES2 { get; set; }
        public int? LOWLEVELCODES3 { get; set; }
        [StringLength(9)]
        public string TELCODES1 { get; set; }
        [StringLength(9)]
        public string TELCODES2 { get; set; }
        [StringLength(9)]
        public string FAXCODE { get; set; }

        /// <summary>
        /// PURCHBRWS through FINBRWS are separate nullable small integers, so each can be null on
        /// its own.
        /// </summary>
        public Int16? PURCHBRWS { get; set; }
        public Int16? SALESBRWS { get; set; }
        public Int16? IMPBRWS { get; set; }
        public Int16? EXPBRWS { get; set; }
        public Int16? FINBRWS { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Int16? ADDTOREFLIST { get; set; }
        public Int16? TEXTREFTR { get; set; }
        public Int16? TEXTREFEN { get; set; }
        public Int16? ARPQUOTEINC { get; set; }
        public Int16? CLCRM { get; set; }
        public Int16? GRPFIRMNR { get; set; }
        public int? CONSCODEREF { get; set; }
        /// <summary>
        /// SPECODE through SPECODE5 all share an 11-character limit and are validated one by one.
        /// </summary>
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        public Int16? OFFSENDMETHOD { get; set; }
        [StringLength(251)]
        public string OFFSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string OFFSENDFAXNR { get; set; }
        public Int16? OFFSENDFORMAT { get; set; }
        public Int16? EBANKNO { get; set; }
        public Int16? LOANGRPCTRL { get; set; }
        [StringLength(51)]
        public string BANKNAMES1 { get; set; }
        [StringLength(51)]
        public string BANKNAMES2 { get; set; }
        public Int16? LDXFIRMNR { get; set; }
        [StringLength(33)]
        public string MAPID { get; set; }
        /// <summary>
        /// LONGITUDE and LATITUTE are stored as text of up to 41 characters. Using them as
        /// coordinates needs parsing by the caller, and a value that does not parse still passes
        /// validation.
        /// </summary>
        [StringLength(41)]
        public string LONGITUDE { get; set; }
        [StringLength(41)]
        public string LATITUTE { get; set; }
        [StringLength(9)]
        public string CITYID { get; set; }
        [StringLength(18)]
        public string TOWNID { get; set; }
        [StringLength(51)]
        public string BANKIBANS1 { get; set; }
        [StringLength(51)]
        public string BANKIBANS2 { get; set; }
        /// <summary>
        /// TCKNO is a string of up to 16 characters, so leading zeros are kept as typed.
        /// </summary>
        [StringLength(16)]
        public string TCKNO { get; set; }
        public Int16? ISPERSCOMP { get; set; }
        public Int16? EXTSENDMETHOD { get; set; }
        [StringLength(251)]
        public string EXTSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string EXTSENDFAXNR { get; set; }
        public Int16? EXTSENDFORMAT { get; set; }
        [StringLength(25)]
        public string BANKBICS1 { get; set; }
        [StringLength(25)]
        public string BANKBICS2 { get; set; }
        public int? CASHREF { get; set; }
        public Int16? USEDINPERIODS { get; set; }
        [StringLength(21)]
        public string INCHARGE2 { get; set; }
        [StringLength(21)]
        public string INCHARGE3 { get; set; }
        [StringLength(251)]
        public string EMAILADDR2 { get; set; }
        [StringLength(251)]
        public string EMAILADDR3 { get; set; }
        public Int16? RSKLIMCR { get; set; }
        public Int16? RSKDUEDATECR { get; set; }
        public Int16? RSKAGINGCR { get; set; }
        public Int16? RSKAGINGDAY { get; set; }
        public Int16? ACCEPTEINV { get; set; }
        [StringLength(41)]
        public string EINVOICEID { get; set; }
        public Int16? PROFILEID { get; set; }
        /// <summary>
        /// BANKBCURRENCY1 and BANKBCURRENCY2 hold up to 4 characters, while the DBSBANKCURRENCY
        /// fields below are numbers, so the two kinds cannot be compared without a conversion.
        /// </summary>
        [StringLength(4)]
        public string BANKBCURRENCY1 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY2 { get; set; }
        public Int16? PURCORDERSTATUS { get; set; }
        public Int16? PURCORDERPRICE { get; set; }
        public Int16? ISFOREIGN { get; set; }
        public int? SHIPBEGTIME1 { get; set; }
        public int? SHIPBEGTIME2 { get; set; }
        /// <summary>
        /// DBSLIMIT and DBSTOTAL come as three numbered doubles that line up by suffix with
        /// DBSBANKNO, DBSRISKCNTRL and DBSBANKCURRENCY. Sums of them can show small binary rounding
        /// errors.
        /// </summary>
        public double? DBSLIMIT1 { get; set; }
        public double? DBSLIMIT2 { get; set; }
        public double? DBSLIMIT3 { get; set; }
        public double? DBSTOTAL1 { get; set; }
        public double? DBSTOTAL2 { get; set; }
        public double? DBSTOTAL3 { get; set; }
        public Int16? DBSBANKNO1 { get; set; }
        public Int16? DBSBANKNO2 { get; set; }
        public Int16? DBSBANKNO3 { get; set; }
        public Int16? DBSRISKCNTRL1 { get; set; }
        public Int16? DBSRISKCNTRL2 { get; set; }
        public Int16? DBSRISKCNTRL3 { get; set; }
        public Int16? DBSBANKCURRENCY1 { get; set; }
        public Int16? DBSBANKCURRENCY2 { get; set; }
        public Int16? DBSBANKCURRENCY3 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC1 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC2 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC3 { get; set; }
        [StringLength(51)]
        public string BANKVOEN1 { get; set; }
        [StringLength(51)]
        public string BANKVOEN2 { get; set; }
        [StringLength(51)]
        public string BANKVOEN3 { get; set; }
        [StringLength(51)]
        public string BANKVOEN7 { get; set; }
        /// <summary>
        /// EINVOICETYPE and EINVOICETYP further down are separate properties with separate columns,
        /// so setting one leaves the other unchanged.
        /// </summary>
        public Int16? EINVOICETYPE { get; set; }
        [StringLength(201)]
        public string DEFINITION2 { get; set; }
        [StringLength(9)]
        public string TELEXTNUMS1 { get; set; }
        [StringLength(9)]
        public string TELEXTNUMS2 { get; set; }
        /// <summary>
        /// DUEDATELIMIT is a double beside small-integer counters, so comparisons against it mix
        /// integer and floating-point values.
        /// </summary>
        public Int16? DUEDATECOUNT { get; set; }
        public double? DUEDATELIMIT { get; set; }
        public Int16? DUEDATETRACK { get; set; }
        public Int16? DUEDATECONTROL1 { get; set; }
        public Int16? DUEDATECONTROL2 { get; set; }
        [StringLength(11)]
        public string ADRESSNO { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE { get; set; }
        public Int16? CLOSEDATECOUNT { get; set; }
        public Int16? CLOSEDATETRACK { get; set; }
        public Int16? DEGACTIVE { get; set; }
        public Int16? DEGCURR { get; set; }
        /// <summary>
        /// NAME and SURNAME allow 31 characters each and are stored apart from DEFINITION_ and
        /// DEFINITION2; nothing here keeps them in step.
        /// </summary>
        [StringLength(31)]
        public string NAME { get; set; }
        [StringLength(31)]
        public string SURNAME { get; set; }
        public Int16? FBASENDMETHOD { get; set; }
        [StringLength(251)]
        public string FBASENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string FBSSENDFAXNR { get; set; }
        [StringLength(251)]
        public string FBSSENDEMAILADDR { get; set; }
        public Int16? FBSSENDFORMAT { get; set; }
        public int? SECTORSUBREF { get; set; }
        public Int16? PERSONELCOSTS { get; set; }
        public int? SECTORMAINREF { get; set; }
        public Int16? FBASENDFORMAT { get; set; }
        [StringLength(16)]
        public string FBASENDFAXNR { get; set; }
        public Int16? DISCTYPE { get; set; }
        public Int16? SENDMOD { get; set; }
        public int? PROJECTREF { get; set; }
        public Int16? LABELINFO { get; set; }

        public int? DEFBNACCREF { get; set; }
        public Int16? EINVOICETYP { get; set; }
        public Int16? INSTEADOFDESP { get; set; }
        public Int16? ISPERCURR { get; set; }
        public Int16? CURRATETYPE { get; set; }
        /// <summary>
        /// DEBIT, CREDIT and the _RD pair are nullable doubles, so null is distinct from 0. A
        /// balance computed in C# as DEBIT minus CREDIT is null if either side is null; for
        /// example, 100 minus null gives null.
        /// </summary>
        public double? DEBIT { get; set; }
        public double? CREDIT { get; set; }
        public double? DEBIT_RD { get; set; }
        public double? CREDIT_RD { get; set; }
        /// <summary>
        /// CLCARD_LOCATION has the longest limit in the class, 501 characters.
        /// </summary>
        [StringLength(501)]
        public string CLCARD_LOCATION { get; set; }
        public double? PAYTOTAL { get; set; }
        /// <summary>
        /// ENESKIBORC is a nullable DateTime. In C#, comparing it with a date while it is null
        /// gives false for both less-than and greater-than.
        /// </summary>
        public DateTime? ENESKIBORC { get; set; }
    }
}
