/*
 * Defines a data-annotated record whose public auto-properties are the columns of one row. Apart
 * from one non-nullable int and one one-character string, every property is a nullable short, int,
 * double or DateTime, or a length-capped string. The two properties marked Key form a composite
 * identity, and Column(Order) fixes the order of its parts. Each StringLength caps the strings
 * that validation accepts. The class has no logic, constructors or navigation properties, so every
 * other rule is kept by the code that reads and writes instances, such as which values belong
 * together or how numbered slots relate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    /// <summary>
    /// Instances are plain containers whose properties can be set in any order. A new instance has
    /// 0 in LOGICALREF and null everywhere else. No setter checks its value, so the attribute
    /// limits apply only when something runs data-annotation validation or persists the object.
    /// </summary>
    public class LV_001_CLCARD
    {
        /// <summary>
        /// First half of the composite key; the second half is WFLOWCRD at the end of the class.
        /// Column Order 0 puts this value first wherever key values are passed by position, so a
        /// mapper that honours the order, such as Entity Framework, takes a lookup as
        /// Find(logicalRef, wflowcrd). Because the key spans both properties, two instances with
        /// the same LOGICALREF but different WFLOWCRD are distinct rows. As a non-nullable int it
        /// is never null, and an unset value reads as 0.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Nullable&lt;short&gt; fields like this one hold null, zero or any other short value.
        /// Code that tests them must handle null on its own rather than treat it as 0, for example
        /// through HasValue or GetValueOrDefault.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        /// <summary>
        /// StringLength(17) rejects a CODE longer than 17 characters during validation. Null and
        /// the empty string pass, because the attribute accepts null and sets no minimum here. For
        /// example, a 17-character code validates and an 18-character one fails. The same rule
        /// applies to every StringLength below, each with its own limit.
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
        /// The address parts are separate strings, each with its own limit: ADDR1 allows 201
        /// characters while CITY allows only 21. Nothing in the class combines them into one
        /// address or checks that the parts agree.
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
        /// Phone and fax numbers are stored as strings, so leading zeros and symbols are kept. The
        /// TELCODES, FAXCODE and TELEXTNUMS fields further down hold other pieces, each capped at 9
        /// characters, and nothing here joins them to these numbers.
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
        /// Stored as a nullable double, so the rate carries binary floating-point rounding. A value
        /// such as 0.1 is not held exactly, and equality tests on it should allow a tolerance.
        /// </summary>
        public Nullable<double> DISCRATE { get; set; }
        /// <summary>
        /// Properties ending in REF, such as EXTENREF and PAYMENTREF, are bare nullable ints. No
        /// navigation property or foreign-key attribute links them to another type, so this class
        /// does not check that a value matches any other record.
        /// </summary>
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<int> PAYMENTREF { get; set; }
        /// <summary>
        /// Only the length is limited, so any text up to 251 characters passes even if it is not an
        /// e-mail address. The same holds for WEBADDR, EMAILADDR2, EMAILADDR3 and every
        /// SENDEMAILADDR field.
        /// </summary>
        [StringLength(251)]
        public string EMAILADDR { get; set; }
        [StringLength(41)]
        public string WEBADDR { get; set; }
        /// <summary>
        /// WARNMETHOD, WARNEMAILADDR and WARNFAXNR form a group that the ORDSEND, DSPSEND, INVSEND,
        /// LTRSEND, OFFSEND and EXTSEND prefixes repeat: a short method, a 251-character e-mail
        /// field and a 16-character fax field. All groups except WARN also have a short format
        /// field. Changing the limits of one group does not change the others.
        /// </summary>
        public Nullable<short> WARNMETHOD { get; set; }
        [StringLength(251)]
        public string WARNEMAILADDR { get; set; }
        [StringLength(16)]
        public string WARNFAXNR { get; set; }
        public Nullable<short> CLANGUAGE { get; set; }
        [StringLength(33)]
        public string VATNR { get; set; }
        public Nullable<short> BLOCKED { get; set; }
        /// <summary>
        /// BANKBRANCHS opens a run of groups that come in seven numbered slots each: BANKACCOUNTS,
        /// BANKNAMES, BANKIBANS, BANKBICS, BANKBCURRENCY, BANKCORRPACC, BANKVOEN and the DBS
        /// groups. There is no array or count, so the seven slots are fixed by the property list.
        /// Nothing ties slot 3 of one group to slot 3 of another beyond the shared suffix.
        /// </summary>
        [StringLength(17)]
        public string BANKBRANCHS1 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS2 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS3 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS4 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS5 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS6 { get; set; }
        [StringLength(17)]
        public string BANKBRANCHS7 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS1 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS2 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS3 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS4 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS5 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS6 { get; set; }
        [StringLength(51)]
        public string BANKACCOUNTS7 { get; set; }
        [StringLength(13)]
        public string DELIVERYMETHOD { get; set; }
        [StringLength(13)]
        public string DELIVERYFIRM { get; set; }
        public Nullable<short> CCURRENCY { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string EDINO { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// Each creation and modification stamp is split into four parts: a nullable DateTime plus
        /// separate nullable shorts for hour, minute and second. Nothing combines them, so a full
        /// time must be rebuilt by hand. For example, date d with hour 14, minute 5 and second 9
        /// becomes d.Date plus 14:05:09. Any part may be null on its own, and no attribute keeps
        /// the shorts within clock ranges.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        /// <summary>
        /// The modified stamp mirrors the created stamp field for field. Code that updates one
        /// group must set all four parts to keep them consistent.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> PAYMENTPROC { get; set; }
        public Nullable<short> CRATEDIFFPROC { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        [StringLength(11)]
        public string PPGROUPCODE { get; set; }
        public Nullable<int> PPGROUPREF { get; set; }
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
        public Nullable<short> ORDSENDMETHOD { get; set; }
        [StringLength(251)]
        public string ORDSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string ORDSENDFAXNR { get; set; }
        public Nullable<short> DSPSENDMETHOD { get; set; }
        [StringLength(251)]
        public string DSPSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string DSPSENDFAXNR { get; set; }
        public Nullable<short> INVSENDMETHOD { get; set; }
        [StringLength(251)]
        public string INVSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string INVSENDFAXNR { get; set; }
        public Nullable<short> SUBSCRIBERSTAT { get; set; }
        [StringLength(17)]
        public string SUBSCRIBEREXT { get; set; }
        [StringLength(25)]
        public string AUTOPAIDBANK { get; set; }
        public Nullable<short> PAYMENTTYPE { get; set; }
        public Nullable<int> LASTSENDREMLEV { get; set; }
        public Nullable<int> EXTACCESSFLAGS { get; set; }
        public Nullable<short> ORDSENDFORMAT { get; set; }
        public Nullable<short> DSPSENDFORMAT { get; set; }
        public Nullable<short> INVSENDFORMAT { get; set; }
        public Nullable<short> REMSENDFORMAT { get; set; }
        [StringLength(17)]
        public string STORECREDITCARDNO { get; set; }
        public Nullable<short> CLORDFREQ { get; set; }
        public Nullable<short> ORDDAY { get; set; }
        [StringLength(25)]
        public string LOGOID { get; set; }
        public Nullable<short> LIDCONFIRMED { get; set; }
        [StringLength(25)]
        public string EXPREGNO { get; set; }
        [StringLength(33)]
        public string EXPDOCNO { get; set; }
        public Nullable<int> EXPBUSTYPREF { get; set; }
        public Nullable<short> INVPRINTCNT { get; set; }
        public Nullable<short> PIECEORDINFLICT { get; set; }
        public Nullable<short> COLLECTINVOICING { get; set; }
        public Nullable<short> EBUSDATASENDTYPE { get; set; }
        public Nullable<int> INISTATUSFLAGS { get; set; }
        public Nullable<short> SLSORDERSTATUS { get; set; }
        public Nullable<short> SLSORDERPRICE { get; set; }
        public Nullable<short> LTRSENDMETHOD { get; set; }
        [StringLength(251)]
        public string LTRSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string LTRSENDFAXNR { get; set; }
        public Nullable<short> LTRSENDFORMAT { get; set; }
        public Nullable<short> IMAGEINC { get; set; }
        [StringLength(18)]
        public string CELLPHONE { get; set; }
        public Nullable<short> SAMEITEMCODEUSE { get; set; }
        [StringLength(13)]
        public string STATECODE { get; set; }
        [StringLength(41)]
        public string STATENAME { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<int> PARENTCLREF { get; set; }
        public Nullable<int> LOWLEVELCODES1 { get; set; }
        public Nullable<int> LOWLEVELCODES2 { get; set; }
        public Nullable<int> LOWLEVELCODES3 { get; set; }
        public Nullable<int> LOWLEVELCODES4 { get; set; }
        public Nullable<int> LOWLEVELCODES5 { get; set; }
        public Nullable<int> LOWLEVELCODES6 { get; set; }
        public Nullable<int> LOWLEVELCODES7 { get; set; }
        public Nullable<int> LOWLEVELCODES8 { get; set; }
        public Nullable<int> LOWLEVELCODES9 { get; set; }
        public Nullable<int> LOWLEVELCODES10 { get; set; }
        [StringLength(9)]
        public string TELCODES1 { get; set; }
        [StringLength(9)]
        public string TELCODES2 { get; set; }
        [StringLength(9)]
        public string FAXCODE { get; set; }
        public Nullable<short> PURCHBRWS { get; set; }
        public Nullable<short> SALESBRWS { get; set; }
        public Nullable<short> IMPBRWS { get; set; }
        public Nullable<short> EXPBRWS { get; set; }
        public Nullable<short> FINBRWS { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> ADDTOREFLIST { get; set; }
        public Nullable<short> TEXTREFTR { get; set; }
        public Nullable<short> TEXTREFEN { get; set; }
        public Nullable<short> ARPQUOTEINC { get; set; }
        public Nullable<short> CLCRM { get; set; }
        public Nullable<short> GRPFIRMNR { get; set; }
        public Nullable<int> CONSCODEREF { get; set; }
        [StringLength(11)]
        public string SPECODE2 { get; set; }
        [StringLength(11)]
        public string SPECODE3 { get; set; }
        [StringLength(11)]
        public string SPECODE4 { get; set; }
        [StringLength(11)]
        public string SPECODE5 { get; set; }
        public Nullable<short> OFFSENDMETHOD { get; set; }
        [StringLength(251)]
        public string OFFSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string OFFSENDFAXNR { get; set; }
        public Nullable<short> OFFSENDFORMAT { get; set; }
        public Nullable<short> EBANKNO { get; set; }
        public Nullable<short> LOANGRPCTRL { get; set; }
        [StringLength(51)]
        public string BANKNAMES1 { get; set; }
        [StringLength(51)]
        public string BANKNAMES2 { get; set; }
        [StringLength(51)]
        public string BANKNAMES3 { get; set; }
        [StringLength(51)]
        public string BANKNAMES4 { get; set; }
        [StringLength(51)]
        public string BANKNAMES5 { get; set; }
        [StringLength(51)]
        public string BANKNAMES6 { get; set; }
        [StringLength(51)]
        public string BANKNAMES7 { get; set; }
        public Nullable<short> LDXFIRMNR { get; set; }
        [StringLength(33)]
        public string MAPID { get; set; }
        /// <summary>
        /// LONGITUDE and LATITUTE are text of up to 41 characters, not numbers, so any calculation
        /// first requires parsing. The parsing culture decides whether a comma or a dot is the
        /// decimal separator, and null or empty values must be handled before the parse.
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
        [StringLength(51)]
        public string BANKIBANS3 { get; set; }
        [StringLength(51)]
        public string BANKIBANS4 { get; set; }
        [StringLength(51)]
        public string BANKIBANS5 { get; set; }
        [StringLength(51)]
        public string BANKIBANS6 { get; set; }
        [StringLength(51)]
        public string BANKIBANS7 { get; set; }
        [StringLength(16)]
        public string TCKNO { get; set; }
        public Nullable<short> ISPERSCOMP { get; set; }
        public Nullable<short> EXTSENDMETHOD { get; set; }
        [StringLength(251)]
        public string EXTSENDEMAILADDR { get; set; }
        [StringLength(16)]
        public string EXTSENDFAXNR { get; set; }
        public Nullable<short> EXTSENDFORMAT { get; set; }
        [StringLength(25)]
        public string BANKBICS1 { get; set; }
        [StringLength(25)]
        public string BANKBICS2 { get; set; }
        [StringLength(25)]
        public string BANKBICS3 { get; set; }
        [StringLength(25)]
        public string BANKBICS4 { get; set; }
        [StringLength(25)]
        public string BANKBICS5 { get; set; }
        [StringLength(25)]
        public string BANKBICS6 { get; set; }
        [StringLength(25)]
        public string BANKBICS7 { get; set; }
        public Nullable<int> CASHREF { get; set; }
        public Nullable<short> USEDINPERIODS { get; set; }
        [StringLength(21)]
        public string INCHARGE2 { get; set; }
        [StringLength(21)]
        public string INCHARGE3 { get; set; }
        [StringLength(251)]
        public string EMAILADDR2 { get; set; }
        [StringLength(251)]
        public string EMAILADDR3 { get; set; }
        public Nullable<short> RSKLIMCR { get; set; }
        public Nullable<short> RSKDUEDATECR { get; set; }
        public Nullable<short> RSKAGINGCR { get; set; }
        public Nullable<short> RSKAGINGDAY { get; set; }
        public Nullable<short> ACCEPTEINV { get; set; }
        [StringLength(41)]
        public string EINVOICEID { get; set; }
        public Nullable<short> PROFILEID { get; set; }
        /// <summary>
        /// The BANKBCURRENCY slots hold up to four characters of text, while CCURRENCY and the
        /// DBSBANKCURRENCY slots are shorts. Currency therefore appears in two representations, and
        /// the class provides no conversion for comparing them.
        /// </summary>
        [StringLength(4)]
        public string BANKBCURRENCY1 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY2 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY3 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY4 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY5 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY6 { get; set; }
        [StringLength(4)]
        public string BANKBCURRENCY7 { get; set; }
        public Nullable<short> PURCORDERSTATUS { get; set; }
        public Nullable<short> PURCORDERPRICE { get; set; }
        public Nullable<short> ISFOREIGN { get; set; }
        /// <summary>
        /// SHIPBEGTIME and SHIPENDTIME come in three numbered sets of nullable ints. The class
        /// neither pairs them nor checks that a begin value comes before its end value.
        /// </summary>
        public Nullable<int> SHIPBEGTIME1 { get; set; }
        public Nullable<int> SHIPBEGTIME2 { get; set; }
        public Nullable<int> SHIPBEGTIME3 { get; set; }
        public Nullable<int> SHIPENDTIME1 { get; set; }
        public Nullable<int> SHIPENDTIME2 { get; set; }
        public Nullable<int> SHIPENDTIME3 { get; set; }
        /// <summary>
        /// The DBSLIMIT and DBSTOTAL slots are nullable doubles, and nothing checks that a total
        /// stays within its limit. A C# comparison between nullables yields false if either side is
        /// null. For example, with DBSTOTAL1 = 500 and DBSLIMIT1 = null, both total &gt; limit and
        /// total &lt;= limit are false, so the caller must decide how null is treated.
        /// </summary>
        public Nullable<double> DBSLIMIT1 { get; set; }
        public Nullable<double> DBSLIMIT2 { get; set; }
        public Nullable<double> DBSLIMIT3 { get; set; }
        public Nullable<double> DBSLIMIT4 { get; set; }
        public Nullable<double> DBSLIMIT5 { get; set; }
        public Nullable<double> DBSLIMIT6 { get; set; }
        public Nullable<double> DBSLIMIT7 { get; set; }
        public Nullable<double> DBSTOTAL1 { get; set; }
        public Nullable<double> DBSTOTAL2 { get; set; }
        public Nullable<double> DBSTOTAL3 { get; set; }
        public Nullable<double> DBSTOTAL4 { get; set; }
        public Nullable<double> DBSTOTAL5 { get; set; }
        public Nullable<double> DBSTOTAL6 { get; set; }
        public Nullable<double> DBSTOTAL7 { get; set; }
        public Nullable<short> DBSBANKNO1 { get; set; }
        public Nullable<short> DBSBANKNO2 { get; set; }
        public Nullable<short> DBSBANKNO3 { get; set; }
        public Nullable<short> DBSBANKNO4 { get; set; }
        public Nullable<short> DBSBANKNO5 { get; set; }
        public Nullable<short> DBSBANKNO6 { get; set; }
        public Nullable<short> DBSBANKNO7 { get; set; }
        public Nullable<short> DBSRISKCNTRL1 { get; set; }
        public Nullable<short> DBSRISKCNTRL2 { get; set; }
        public Nullable<short> DBSRISKCNTRL3 { get; set; }
        public Nullable<short> DBSRISKCNTRL4 { get; set; }
        public Nullable<short> DBSRISKCNTRL5 { get; set; }
        public Nullable<short> DBSRISKCNTRL6 { get; set; }
        public Nullable<short> DBSRISKCNTRL7 { get; set; }
        public Nullable<short> DBSBANKCURRENCY1 { get; set; }
        public Nullable<short> DBSBANKCURRENCY2 { get; set; }
        public Nullable<short> DBSBANKCURRENCY3 { get; set; }
        public Nullable<short> DBSBANKCURRENCY4 { get; set; }
        public Nullable<short> DBSBANKCURRENCY5 { get; set; }
        public Nullable<short> DBSBANKCURRENCY6 { get; set; }
        public Nullable<short> DBSBANKCURRENCY7 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC1 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC2 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC3 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC4 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC5 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC6 { get; set; }
        [StringLength(51)]
        public string BANKCORRPACC7 { get; set; }
        [StringLength(51)]
        public string BANKVOEN1 { get; set; }
        [StringLength(51)]
        public string BANKVOEN2 { get; set; }
        [StringLength(51)]
        public string BANKVOEN3 { get; set; }
        [StringLength(51)]
        public string BANKVOEN4 { get; set; }
        [StringLength(51)]
        public string BANKVOEN5 { get; set; }
        [StringLength(51)]
        public string BANKVOEN6 { get; set; }
        [StringLength(51)]
        public string BANKVOEN7 { get; set; }
        public Nullable<short> EINVOICETYPE { get; set; }
        [StringLength(201)]
        public string DEFINITION2 { get; set; }
        [StringLength(9)]
        public string TELEXTNUMS1 { get; set; }
        [StringLength(9)]
        public string TELEXTNUMS2 { get; set; }
        [StringLength(9)]
        public string FAXEXTNUM { get; set; }
        [StringLength(121)]
        public string FACEBOOKURL { get; set; }
        [StringLength(121)]
        public string TWITTERURL { get; set; }
        [StringLength(121)]
        public string APPLEID { get; set; }
        [StringLength(121)]
        public string SKYPEID { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        /// <summary>
        /// Held as a string capped at 37 characters rather than as System.Guid, so validation
        /// checks only the length. Comparisons are ordinary string comparisons, which are
        /// case-sensitive unless the caller chooses otherwise.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// DUEDATECOUNT, DUEDATELIMIT and DUEDATETRACK are independent nullable values, and
        /// DUEDATECONTROL1 to 15 add fifteen more shorts. The class keeps no rule linking the count
        /// to how many controls are set.
        /// </summary>
        public Nullable<short> DUEDATECOUNT { get; set; }
        public Nullable<double> DUEDATELIMIT { get; set; }
        public Nullable<short> DUEDATETRACK { get; set; }
        public Nullable<short> DUEDATECONTROL1 { get; set; }
        public Nullable<short> DUEDATECONTROL2 { get; set; }
        public Nullable<short> DUEDATECONTROL3 { get; set; }
        public Nullable<short> DUEDATECONTROL4 { get; set; }
        public Nullable<short> DUEDATECONTROL5 { get; set; }
        public Nullable<short> DUEDATECONTROL6 { get; set; }
        public Nullable<short> DUEDATECONTROL7 { get; set; }
        public Nullable<short> DUEDATECONTROL8 { get; set; }
        public Nullable<short> DUEDATECONTROL9 { get; set; }
        public Nullable<short> DUEDATECONTROL10 { get; set; }
        public Nullable<short> DUEDATECONTROL11 { get; set; }
        public Nullable<short> DUEDATECONTROL12 { get; set; }
        public Nullable<short> DUEDATECONTROL13 { get; set; }
        public Nullable<short> DUEDATECONTROL14 { get; set; }
        public Nullable<short> DUEDATECONTROL15 { get; set; }
        [StringLength(11)]
        public string ADRESSNO { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE { get; set; }
        public Nullable<short> CLOSEDATECOUNT { get; set; }
        public Nullable<short> CLOSEDATETRACK { get; set; }
        public Nullable<short> DEGACTIVE { get; set; }
        public Nullable<short> DEGCURR { get; set; }
        /// <summary>
        /// NAME and SURNAME are separate 31-character fields, while DEFINITION_ allows 201. None is
        /// derived from the others, so changing one leaves the rest as they were.
        /// </summary>
        [StringLength(31)]
        public string NAME { get; set; }
        [StringLength(31)]
        public string SURNAME { get; set; }
        public Nullable<short> LABELINFO { get; set; }
        public Nullable<int> DEFBNACCREF { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<short> DISCTYPE { get; set; }
        public Nullable<short> SENDMOD { get; set; }
        public Nullable<short> ISPERCURR { get; set; }
        public Nullable<short> CURRATETYPE { get; set; }
        /// <summary>
        /// Second half of the composite key, placed after LOGICALREF by Column Order 1. Entity
        /// Framework treats key properties as required, so it rejects null when saving, even though
        /// the string type allows null. StringLength(1) permits at most one character, so the empty
        /// string also passes the length check. Changing the key's members or their order changes
        /// how positional lookups match rows.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(1)]
        public string WFLOWCRD { get; set; }
    }
}
