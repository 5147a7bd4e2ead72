/*
 * Declares plain data classes, one per table, whose public get/set properties mirror database
 * columns and carry no behaviour of their own. Each class marks its integer LOGICALREF as the key
 * with the DataAnnotations Key attribute. String columns are capped with StringLength, so
 * validation, or a mapper that reads these attributes, rejects or sizes longer text. Apart from
 * the key, every value-type property is nullable, so an empty column reads back as null rather
 * than zero. No navigation properties link the classes, so any relation among them has to be
 * written as a match on the integer values of their fields in queries.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    /// <summary>
    /// Holds three code strings of up to 101 characters, a CARDREF value and a pair of nullable
    /// dates. No check in this class ties BEGDATE to ENDDATE, so a caller that needs them in order
    /// must test that itself.
    /// </summary>
    public class LG_001_ASCOND
    {
        /// <summary>
        /// Key marks LOGICALREF as the identifier. Because it is a non-nullable int, a newly
        /// constructed instance holds 0 here until it is assigned or generated. The same holds for
        /// the key of every class below.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Flag and type columns are short? rather than bool or enum, so any allowed set of values
        /// is kept outside this class. Null means the column was empty, which is not the same as 0.
        /// </summary>
        public short? USETYPE { get; set; }
        public short? LINENO_ { get; set; }
        public int? CARDREF { get; set; }
        public short? LINETYPE { get; set; }
        public short? ACTIVE { get; set; }
        public short? PRIORITY { get; set; }
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        /// <summary>
        /// StringLength(101) allows at most 101 characters: a 101-character string passes
        /// validation and a 102-character one fails. Null passes, because the attribute does not
        /// test null values.
        /// </summary>
        [StringLength(101)]
        public string STCODES { get; set; }
        [StringLength(101)]
        public string CICODES { get; set; }
        [StringLength(101)]
        public string PAYCODES { get; set; }
        public short? ITEMTYPE { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }

    /// <summary>
    /// Keeps SSTART and SEND as text of up to 25 characters alongside short and int settings. Any
    /// numeric meaning must be parsed by the caller, because ordering them as text puts "10" before
    /// "9".
    /// </summary>
    public class LG_001_AUTOCTEMPLATE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? TYP { get; set; }
        public int? ITEMREF { get; set; }
        /// <summary>
        /// short? covers only -32768 to 32767, so larger values cannot be stored in INCREMENT_ or
        /// LENGTH.
        /// </summary>
        public short? INCREMENT_ { get; set; }
        public int? CHARREF { get; set; }
        public short? LENGTH { get; set; }
        [StringLength(25)]
        public string SSTART { get; set; }
        [StringLength(25)]
        public string SEND { get; set; }
        public int? CHARVALREF { get; set; }
        [StringLength(25)]
        public string CHARABBREV { get; set; }
        public short? LINENR { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }

    /// <summary>
    /// The smallest class here: one double? value alongside a currency type and a period reference.
    /// Unlike most classes in this file, it has no SITEID, RECSTATUS or audit columns.
    /// </summary>
    public class LG_001_AVGCURRS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? CURRTYPE { get; set; }
        public int? PERIODREF { get; set; }
        /// <summary>
        /// double? is binary floating point, so a value such as 0.1 is held only approximately.
        /// Rounding for display or equality checks is left to callers.
        /// </summary>
        public double? AVGCURRVAL { get; set; }
    }

    /// <summary>
    /// Carries limits, margins and percentage figures as double?, account number and IBAN text,
    /// card fields and a block of CAPIBLOCK_ audit columns. It has more properties than any other
    /// class in the file.
    /// </summary>
    public class LG_001_BANKACC
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? CARDTYPE { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public int? BANKREF { get; set; }
        /// <summary>
        /// A null here differs from 0, and C# lifted arithmetic gives null when either operand is
        /// null. For example, a null CHECKLIMIT plus 100 yields null, so totals over these fields
        /// need an explicit rule for null.
        /// </summary>
        public double? CHECKMARGIN { get; set; }
        public double? NOTEMARGIN { get; set; }
        public double? CHECKLIMIT { get; set; }
        public double? NOTELIMIT { get; set; }
        public double? CUSTINTEREST { get; set; }
        public double? SKINTEREST { get; set; }
        public double? CKINTEREST { get; set; }
        public double? STOPAJPER { get; set; }
        public double? FONPER { get; set; }
        public short? CURRENCY { get; set; }
        public int? EXTENREF { get; set; }
        /// <summary>
        /// The CAPIBLOCK_ group stores each created and modified moment as a DateTime? plus
        /// separate HOUR, MIN and SEC shorts. Nothing here keeps these parts consistent or combines
        /// them, so code needing the full moment joins them itself. For example, a date with 14, 5
        /// and 9 gives 14:05:09.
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
        public short? ACTIVE { get; set; }
        [StringLength(51)]
        public string ACCOUNTNO { get; set; }
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public short? KKUSAGE { get; set; }
        public double? COLLATRLLIMIT { get; set; }
        public short? CURRATETYPE { get; set; }
        public double? WTHCLTRLINTEREST { get; set; }
        public double? WTHCLTRLLIMIT { get; set; }
        public short? USEDINPERIODS { get; set; }
        /// <summary>
        /// StringLength checks only the length of IBAN, up to 51 characters, not its format or
        /// check digits.
        /// </summary>
        [StringLength(51)]
        public string IBAN { get; set; }
        public short? CUTOFFDAY { get; set; }
        public short? LASTPAYMENTDAY { get; set; }
        public double? CREDITCARDLIMIT { get; set; }
        [StringLength(25)]
        public string CREDITCARDNO { get; set; }
        [StringLength(17)]
        public string GLBBANKBRANCH { get; set; }
        public int? DEFBNACCREF { get; set; }
        /// <summary>
        /// GUID is kept as text, not System.Guid. The usual hyphenated form has 36 characters and
        /// fits within the 37 limit, but nothing here parses or validates it.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(17)]
        public string BATCHNUM { get; set; }
        [StringLength(17)]
        public string POSTERMINALNUM { get; set; }
        public int? DEFKSREF { get; set; }
    }

    /// <summary>
    /// Holds a CODE of up to 25 characters with a 51-character DEFINITION_, short settings, two
    /// integer references and the same CAPIBLOCK_ audit block as the other classes.
    /// </summary>
    public class LG_001_BARCODETMP
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public short? BARCODETYPE { get; set; }
        public short? CONTROLDIGIT { get; set; }
        public int? TMPREF { get; set; }
        public int? UNITSETLNNR { get; set; }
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
    }

    /// <summary>
    /// Holds contact and address text, each property capped on its own. For example, CITY and
    /// COUNTRY allow 21 characters, EMAILADDR 31 and WEBADDR 41.
    /// </summary>
    public class LG_001_BNCARD
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? ACTIVE { get; set; }
        /// <summary>
        /// CODE here allows only 7 characters, against 17 in LG_001_BANKACC and 25 in
        /// LG_001_BARCODETMP. A value copied from those classes into this one can therefore fail
        /// validation.
        /// </summary>
        [StringLength(7)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(21)]
        public string BRANCH { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string BRANCHNO { get; set; }
        [StringLength(51)]
        public string ADDR1 { get; set; }
        [StringLength(51)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(11)]
        public string POSTCODE { get; set; }
        [StringLength(16)]
        public string TELNRS1 { get; set; }
        [StringLength(16)]
        public string TELNRS2 { get; set; }
        [StringLength(16)]
        public string FAXNR { get; set; }
        [StringLength(21)]
        public string INCHARGE { get; set; }
        /// <summary>
        /// Only length is checked, so any 31-character text passes whatever its form, and 32
        /// characters fail.
        /// </summary>
        [StringLength(31)]
        public string EMAILADDR { get; set; }
        [StringLength(41)]
        public string WEBADDR { get; set; }
        public short? TEXTINC { get; set; }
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
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        [StringLength(13)]
        public string CNTRYCODE { get; set; }
        [StringLength(21)]
        public string TOWN { get; set; }
        [StringLength(21)]
        public string DISTRICT { get; set; }
        [StringLength(51)]
        public string CORRPACC { get; set; }
        [StringLength(51)]
        public string VOEN { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }

    /// <summary>
    /// Holds dates, a currency, rates with matching totals as double?, several integer references
    /// and the audit block. No total is computed from its rate in this class, so both values are
    /// whatever the writer stored.
    /// </summary>
    public class LG_001_BNCREDITCARD
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public short? CRCARDTYPE { get; set; }
        public short? CREDITTYPE { get; set; }
        public short? CRCALCTYPE { get; set; }
        [StringLength(11)]
        public string GKSNO { get; set; }
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public short? TRCURR { get; set; }
        public double? TRTOTAL { get; set; }
        public double? TRRATECR { get; set; }
        public double? TRRATEACC { get; set; }
        public double? REPORTRATE { get; set; }
        public int? BNCRACCREF { get; set; }
        public int? BNCRREF { get; set; }
        public int? BNACCREF { get; set; }
        public int? BNREF { get; set; }
        public int? REPAYPLANREF { get; set; }
        /// <summary>
        /// Each rate here sits beside a total, such as INTRATE and INTTOTAL, but nothing derives
        /// one from the other. Changing a rate leaves its total as it was.
        /// </summary>
        public double? INTRATE { get; set; }
        public double? INTTOTAL { get; set; }
        public double? BSMVRATE { get; set; }
        public double? BSMVTOTAL { get; set; }
        public double? KKDFRATE { get; set; }
        public double? KKDFTOTAL { get; set; }
        public double? COMMTOTAL { get; set; }
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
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
        public short? BRANCH { get; set; }
        public short? DUEDATE { get; set; }
        public short? REVERSEPAYMENT { get; set; }
        public int? PROJECTREF { get; set; }
        public short? CREATEBNFICHE { get; set; }
        public DateTime? PAYBEGDATE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        public short? CRESTATUS { get; set; }
    }

    /// <summary>
    /// Holds line records carrying a CREDITREF value, with PERNR and LINENR as plain shorts. No
    /// uniqueness or ordering of those numbers is enforced here, only LOGICALREF is the key.
    /// </summary>
    public class LG_001_BNCREPAYTR
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CREDITREF { get; set; }
        public short? PERNR { get; set; }
        public short? TRANSTYPE { get; set; }
        public int? PARENTREF { get; set; }
        public DateTime? DUEDATE { get; set; }
        public DateTime? OPRDATE { get; set; }
        public short? LINENR { get; set; }
        public double? TOTAL { get; set; }
        public double? INTTOTAL { get; set; }
        public double? BSMVTOTAL { get; set; }
        public double? KKDFTOTAL { get; set; }
        public int? BNFCHREF { get; set; }
        public short? MODIFIED { get; set; }
        public int? BNACCREF { get; set; }
        public double? TRRATECR { get; set; }
        public double? TRRATEACC { get; set; }
        public double? EARLYINTRATE { get; set; }
        public double? EARLYINTTOT { get; set; }
        public double? LATEINTRATE { get; set; }
        public double? LATEINTTOT { get; set; }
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
        public short? SITEID { get; set; }
        /// <summary>
        /// Named ORGLOGICALREF here, while the other classes use ORGLOGICREF. Code that maps this
        /// column by name across classes has to handle both spellings.
        /// </summary>
        public int? ORGLOGICALREF { get; set; }
        public short? RECSTATUS { get; set; }
        public int? WFSTATUS { get; set; }
        [StringLength(51)]
        public string LINEEXP { get; set; }
        public double? INTRATE { get; set; }
        public double? BSMVRATE { get; set; }
        public short? FROMCREDITCLOSE { get; set; }
    }

    /// <summary>
    /// Keeps code and name text, flags, integer references and the audit block. The ten
    /// VARIABLEDEFS columns, of up to 251 characters each, are separate properties, not a
    /// collection. Code reading all of them must address each name from VARIABLEDEFS1 to
    /// VARIABLEDEFS10.
    /// </summary>
    public class LG_001_BOMASTER
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public int? VALIDREVREF { get; set; }
        public int? MAINPRODREF { get; set; }
        public short? APPROVED { get; set; }
        public short? ACTIVE { get; set; }
        public short? DEMONTAJ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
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
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public int? ROUTINGREF { get; set; }
        public int? PRODUCTLINEREF { get; set; }
        public short? PRINTCNT { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS1 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS2 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS3 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS4 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS5 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS6 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS7 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS8 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS9 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS10 { get; set; }
    }

    /// <summary>
    /// The widest numeric record in the file: eight UINFO and two GROSSUINFO doubles, AMOUNT, scrap
    /// and cost figures, overlap settings and many integer references. Every one of them is
    /// nullable, and none is computed here.
    /// </summary>
    public class LG_001_BOMLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? BOMREVREF { get; set; }
        public short? LINETYPE { get; set; }
        public short? LINENO_ { get; set; }
        public int? OUTITEMREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 are independent double? properties, so any relation among them is not
        /// expressed in this class.
        /// </summary>
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public double? AMOUNT { get; set; }
        public double? SCRAPFACT { get; set; }
        public short? SCRAPCALC { get; set; }
        public short? SCALABLE { get; set; }
        public short? ALTITEMUSE { get; set; }
        public short? TEMPINUSE { get; set; }
        public int? NEXTLEVELBOMREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(51)]
        public string BOMLINEEXP { get; set; }
        public short? INVENNO { get; set; }
        public short? ENGINEERING { get; set; }
        public short? PRODUCTION { get; set; }
        public short? COST { get; set; }
        public double? COSTRATE { get; set; }
        /// <summary>
        /// FORMULA is plain text capped at 251 characters. Nothing in this class parses or
        /// evaluates it.
        /// </summary>
        [StringLength(251)]
        public string FORMULA { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public int? BOMMASTERREF { get; set; }
        public short? LINECLSTYPE { get; set; }
        public short? DETLINE { get; set; }
        public int? PREVLINEREF { get; set; }
        public int? ROUTLINEREF { get; set; }
        public int? OPERATIONREF { get; set; }
        public int? FORMULAITEMREF { get; set; }
        public int? NEXTLEVREVREF { get; set; }
        public short? EFFECTOPTIME { get; set; }
        public int? DREF { get; set; }
        public short? BYDEFAULTEXISTS { get; set; }
        public double? GROSSUINFO1 { get; set; }
        public double? GROSSUINFO2 { get; set; }
        public short? USESTDCOST { get; set; }
        public short? OVERLAPWITH { get; set; }
        public short? OVERLAPMETHOD { get; set; }
        public short? OVERLAPTYPE { get; set; }
        public double? OVERLAPVALUE { get; set; }
        public short? OVERLAPUNIT { get; set; }
        public short? BOMTYPE { get; set; }
        public short? NEXTLEVBOMTYPE { get; set; }
        public int? VARIANTREF { get; set; }
        public short? OPTIONAL { get; set; }
        public short? DEFCOSTTYPE { get; set; }
    }

    /// <summary>
    /// Pairs a PARAMREF value with a BOMMASTERREF value, a line number and a default. Only
    /// LOGICALREF is the key, so this class does not prevent two rows with the same pair.
    /// </summary>
    public class LG_001_BOMPARAM
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? PARAMREF { get; set; }
        public int? BOMMASTERREF { get; set; }
        public short? LINENR { get; set; }
        /// <summary>
        /// A null PARAMDEFAULT is distinct from 0, so readers must decide how to treat a missing
        /// default.
        /// </summary>
        public double? PARAMDEFAULT { get; set; }
    }
}
