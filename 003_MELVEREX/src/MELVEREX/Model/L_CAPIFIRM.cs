/*
 * Holds one firm row as a flat entity: a LOGICALREF primary key and a long list of optional
 * columns, each a nullable short, int, double or DateTime, or a string capped by StringLength. The
 * class has no methods, so its attributes are its only rules: DataAnnotations validation checks
 * the string limits, and a table mapping reads the key and the column sizes. Every property except
 * LOGICALREF accepts null, and a null string passes the length check, so an instance with only the
 * key set validates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIFIRM
    {
        /// <summary>
        /// LOGICALREF is the primary key and, as a plain int, the only property here that cannot be
        /// null; a new instance holds 0 until it is set.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// NR is a nullable short, so it holds -32768 to 32767 or null; GetValueOrDefault turns
        /// null into 0, which then cannot be told apart from a stored 0.
        /// </summary>
        public Nullable<short> NR { get; set; }
        /// <summary>
        /// StringLength(61) caps NAME at 61 characters: a 61-character name validates, a
        /// 62-character one fails, and null or empty passes. Many limits in this class are one
        /// above a round number, such as 21, 51 and 81.
        /// </summary>
        [StringLength(61)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string TITLE { get; set; }
        [StringLength(21)]
        public string STREET { get; set; }
        [StringLength(21)]
        public string ROAD { get; set; }
        [StringLength(21)]
        public string DOORNR { get; set; }
        [StringLength(21)]
        public string DISTRICT { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(11)]
        public string ZIPCODE { get; set; }
        [StringLength(16)]
        public string PHONE1 { get; set; }
        [StringLength(16)]
        public string PHONE2 { get; set; }
        [StringLength(16)]
        public string FAX { get; set; }
        [StringLength(51)]
        public string TAXOFF { get; set; }
        [StringLength(21)]
        public string TAXNR { get; set; }
        [StringLength(51)]
        public string SECURNR { get; set; }
        [StringLength(81)]
        public string DIRECT { get; set; }
        [StringLength(31)]
        public string CPANAME { get; set; }
        /// <summary>
        /// Columns prefixed CPA repeat many unprefixed ones with equal limits, for example STREET
        /// and CPASTREET at 21, TAXOFF and CPATAXOFF at 51, and ZIPCODE and CPAZIPCODE at 11; each
        /// pair is declared separately, so changing one limit leaves its twin unchanged.
        /// </summary>
        [StringLength(21)]
        public string CPASTREET { get; set; }
        [StringLength(21)]
        public string CPAROAD { get; set; }
        [StringLength(21)]
        public string CPADOORNR { get; set; }
        [StringLength(21)]
        public string CPADISTRICT { get; set; }
        [StringLength(21)]
        public string CPACITY { get; set; }
        [StringLength(16)]
        public string CPAPHONE { get; set; }
        [StringLength(51)]
        public string CPATAXOFF { get; set; }
        [StringLength(21)]
        public string CPATAXNR { get; set; }
        [StringLength(21)]
        public string CPACHAMBNR { get; set; }
        /// <summary>
        /// BEGMON and BEGDAY are two independent shorts rather than one DateTime, so no attribute
        /// ties them together or limits their range; any short or null is accepted for each.
        /// </summary>
        public Nullable<short> BEGMON { get; set; }
        public Nullable<short> BEGDAY { get; set; }
        public Nullable<int> USEREXT { get; set; }
        public Nullable<short> PERNR { get; set; }
        public Nullable<short> COUNTOFLEG { get; set; }
        [StringLength(31)]
        public string CTABLE { get; set; }
        /// <summary>
        /// WORKDAYFLGS1 to WORKDAYFLGS7 are seven parallel columns, not an array, so code that
        /// walks them must name each property, and adding a slot means adding a property.
        /// </summary>
        public Nullable<short> WORKDAYFLGS1 { get; set; }
        public Nullable<short> WORKDAYFLGS2 { get; set; }
        public Nullable<short> WORKDAYFLGS3 { get; set; }
        public Nullable<short> WORKDAYFLGS4 { get; set; }
        public Nullable<short> WORKDAYFLGS5 { get; set; }
        public Nullable<short> WORKDAYFLGS6 { get; set; }
        public Nullable<short> WORKDAYFLGS7 { get; set; }
        public Nullable<short> LOCALCTYP { get; set; }
        public Nullable<short> FIRMREPCURR { get; set; }
        public Nullable<short> SEPEXCHTABLE { get; set; }
        public Nullable<short> VATROUNDMTD { get; set; }
        [StringLength(21)]
        public string FIRMEUVATNUMBER { get; set; }
        /// <summary>
        /// MAJVERSNR, MINVERSNR and RELVERSNR are stored as three separate nullable shorts, so any
        /// one can be null while the others hold values.
        /// </summary>
        public Nullable<short> MAJVERSNR { get; set; }
        public Nullable<short> MINVERSNR { get; set; }
        public Nullable<short> RELVERSNR { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<int> ORGCHART { get; set; }
        public Nullable<short> LOCALCALDR { get; set; }
        public Nullable<short> FIRMLANG { get; set; }
        [StringLength(25)]
        public string TAXOFFCODE { get; set; }
        [StringLength(5)]
        public string CNTRYCODE { get; set; }
        public Nullable<short> LONGPERIODS { get; set; }
        [StringLength(25)]
        public string LOGOID { get; set; }
        [StringLength(31)]
        public string EMAILADDR { get; set; }
        [StringLength(41)]
        public string WEBADDR { get; set; }
        /// <summary>
        /// MODDATE and MODTIME keep one moment in two columns, a DateTime and an int; this class
        /// does not define how the int is encoded, so reading the full moment takes both.
        /// </summary>
        public Nullable<DateTime> MODDATE { get; set; }
        public Nullable<int> MODTIME { get; set; }
        [StringLength(21)]
        public string TRADEREGISNO { get; set; }
        [StringLength(21)]
        public string EMPLOYERNAME { get; set; }
        [StringLength(21)]
        public string EMPLOYERSURNAME { get; set; }
        [StringLength(21)]
        public string EMPLOYERIDTCNO { get; set; }
        [StringLength(51)]
        public string EMPLOYEREMAIL { get; set; }
        public Nullable<short> FIRMYTLSTATUS { get; set; }
        public Nullable<short> YTLSOURCEFIRM { get; set; }
        /// <summary>
        /// ZUSATZNO has the tightest limit in the class, 4 characters; a five-character value fails
        /// validation.
        /// </summary>
        [StringLength(4)]
        public string ZUSATZNO { get; set; }
        [StringLength(13)]
        public string TAXOFFSTATECD { get; set; }
        [StringLength(41)]
        public string TAXOFFSTATENM { get; set; }
        [StringLength(13)]
        public string STATECODE { get; set; }
        [StringLength(41)]
        public string STATENAME { get; set; }
        [StringLength(51)]
        public string CPAOCCUPATION { get; set; }
        [StringLength(17)]
        public string CPAEXTENSION { get; set; }
        [StringLength(51)]
        public string CPAEMAIL { get; set; }
        [StringLength(31)]
        public string CPASURNAME { get; set; }
        [StringLength(21)]
        public string CPAIDTCNO { get; set; }
        [StringLength(17)]
        public string ACCOFFICECODE { get; set; }
        public Nullable<short> ADVANCEDPRODUCT { get; set; }
        [StringLength(11)]
        public string BAGKURNR { get; set; }
        [StringLength(31)]
        public string USERNAME { get; set; }
        [StringLength(81)]
        public string DBNAME { get; set; }
        [StringLength(31)]
        public string PASSWORD { get; set; }
        public Nullable<short> ACTAREA { get; set; }
        public Nullable<short> SECTOR { get; set; }
        [StringLength(51)]
        public string SRCCRITERIA { get; set; }
        public Nullable<int> CONSCODEREF { get; set; }
        [StringLength(81)]
        public string TCELLAPPID { get; set; }
        [StringLength(32)]
        public string TCELLAPPPW { get; set; }
        public Nullable<short> DNCNSTLEN { get; set; }
        /// <summary>
        /// Switch-like columns such as USESERVERDATE, USECHANGELOG and PASSIVE are shorts, not
        /// bools, so they accept any short value, and testing them as true or false needs an
        /// explicit comparison.
        /// </summary>
        public Nullable<short> USESERVERDATE { get; set; }
        public Nullable<short> USECHANGELOG { get; set; }
        [StringLength(31)]
        public string MOBUSERNAME { get; set; }
        [StringLength(31)]
        public string MOBPASSWORD { get; set; }
        [StringLength(31)]
        public string MOBFIRMALIAS { get; set; }
        public Nullable<short> ACCEPTEINV { get; set; }
        [StringLength(41)]
        public string EINVOICEID { get; set; }
        [StringLength(41)]
        public string PROFILEID { get; set; }
        public Nullable<short> USECOMMONPARAM { get; set; }
        public Nullable<short> PASSIVE { get; set; }
        [StringLength(25)]
        public string USERCODE { get; set; }
        [StringLength(25)]
        public string PAROLE { get; set; }
        [StringLength(25)]
        public string PASSWORDTAXDECL { get; set; }
        [StringLength(51)]
        public string FIRMEMAILADDR { get; set; }
        public Nullable<short> FIRMTYPE { get; set; }
        [StringLength(65)]
        public string NACECODE { get; set; }
        [StringLength(21)]
        public string CPACOUNTRY { get; set; }
        [StringLength(11)]
        public string CPAZIPCODE { get; set; }
        [StringLength(16)]
        public string CPAFAXNR { get; set; }
        [StringLength(5)]
        public string CPACNTRYCODE { get; set; }
        public Nullable<short> USEEBOOK { get; set; }
        [StringLength(51)]
        public string CONTRACTDESC { get; set; }
        [StringLength(51)]
        public string CONTRACTTYPE { get; set; }
        public Nullable<DateTime> CONTRACTDATE { get; set; }
        [StringLength(51)]
        public string CONTRACTNUMBER { get; set; }
        [StringLength(51)]
        public string HASHVERS { get; set; }
        [StringLength(31)]
        public string TIMESTAMPUSER { get; set; }
        [StringLength(31)]
        public string TIMESTAMPPASS { get; set; }
        [StringLength(201)]
        public string TIMESTAMPSERVER { get; set; }
        public Nullable<short> USEPROXY { get; set; }
        [StringLength(31)]
        public string PTIMESTAMPUSER { get; set; }
        [StringLength(31)]
        public string PTIMESTAMPPASS { get; set; }
        [StringLength(201)]
        public string PTIMESTAMPHOST { get; set; }
        /// <summary>
        /// PTIMESTAMPPORT and TIMESTAMPPORT are nullable ints with no range attribute, so any int
        /// or null is stored as given.
        /// </summary>
        public Nullable<int> PTIMESTAMPPORT { get; set; }
        public Nullable<int> TIMESTAMPPORT { get; set; }
        [StringLength(201)]
        public string TIMESTAMPAPPPTH { get; set; }
        [StringLength(201)]
        public string JGSERVERURL { get; set; }
        [StringLength(51)]
        public string JGUSERNAME { get; set; }
        [StringLength(51)]
        public string JGPASSWORD { get; set; }
        public Nullable<int> JGCOMPANYNR { get; set; }
        public Nullable<int> JGPERIODNR { get; set; }
        [StringLength(61)]
        public string JGHRFIRMCODE { get; set; }
        /// <summary>
        /// DEDUCTLIMIT is the only floating-point column in this class, a nullable double, so a
        /// value such as 0.1 is held as a binary approximation rather than exactly.
        /// </summary>
        public Nullable<double> DEDUCTLIMIT { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE { get; set; }
        public Nullable<short> EINVCONTTYPE { get; set; }
        public Nullable<short> EBOOKCONTTYPE { get; set; }
        [StringLength(51)]
        public string MERSISNO { get; set; }
        /// <summary>
        /// OFFICALTITLE allows 255 characters, the widest string limit in this class;
        /// EARCENTDEFADDR follows at 251.
        /// </summary>
        [StringLength(255)]
        public string OFFICALTITLE { get; set; }
        public Nullable<short> USEEARCHIVE { get; set; }
        [StringLength(101)]
        public string INTSALESADDR { get; set; }
        [StringLength(51)]
        public string FAXUSERNAME { get; set; }
        [StringLength(51)]
        public string FAXUSERKEY { get; set; }
        [StringLength(51)]
        public string FAXEMAILADDR { get; set; }
        public Nullable<DateTime> EBOOKSTARTDATE { get; set; }
        public Nullable<short> EBOOKCURRTYPE { get; set; }
        public Nullable<short> EARCENTSEND { get; set; }
        [StringLength(51)]
        public string EARCENTUSER { get; set; }
        [StringLength(51)]
        public string EARCENTPASS { get; set; }
        [StringLength(251)]
        public string EARCENTDEFADDR { get; set; }
        public Nullable<short> CPATITLE { get; set; }
        public Nullable<short> ISEBOOKKEPTBYFIRM { get; set; }
        public Nullable<short> ISYMMCONTRACTMADE { get; set; }
        [StringLength(31)]
        public string YMMNAME { get; set; }
        [StringLength(31)]
        public string YMMSURNAME { get; set; }
        [StringLength(51)]
        public string YMMCONTDESC { get; set; }
        [StringLength(51)]
        public string YMMCONTTYPE { get; set; }
        /// <summary>
        /// YMMCONTDATE is a nullable int, whereas CONTRACTDATE above is a nullable DateTime, so the
        /// two date-named columns cannot be compared or copied into each other without a
        /// conversion.
        /// </summary>
        public Nullable<int> YMMCONTDATE { get; set; }
        [StringLength(51)]
        public string YMMCONTNUMBER { get; set; }
        /// <summary>
        /// LASTCONTROLNO, LASTJOURNALNO and LASTGLOBLINENO are nullable ints; code that increments
        /// one must handle null first, because in C# null plus 1 is still null.
        /// </summary>
        public Nullable<int> LASTCONTROLNO { get; set; }
        public Nullable<int> LASTJOURNALNO { get; set; }
        public Nullable<int> LASTGLOBLINENO { get; set; }
    }
}
