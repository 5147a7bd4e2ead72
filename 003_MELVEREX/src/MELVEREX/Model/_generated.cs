/*
 * Declares plain data classes with no methods or logic, each a set of public auto-properties that
 * other code fills and reads directly. Every class has a non-nullable int LOGICALREF marked [Key]
 * as its identity, while almost every other column is a Nullable value type or a string, so an
 * absent value stays null instead of becoming zero. StringLength attributes record maximum string
 * lengths, which only take effect where something runs DataAnnotations validation or reads the
 * attributes. Classes refer to each other only through nullable int fields whose names end in REF,
 * with no navigation properties or foreign-key attributes, so any join is built by the querying
 * code.
 */
namespace MELVEREX.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Holds a BEGDATE/ENDDATE range plus eighteen short flags, three per group (PURCH, SALES,
    /// IMPORT, EXPORT, PRODUCE, STOCK) with the suffixes CREXML, CREEXCEL and CREXPRL; nothing here
    /// checks that BEGDATE comes before ENDDATE.
    /// </summary>
    public class LG_001_RECKEEPING    
    {
        /// <summary>
        /// LOGICALREF is a plain int, so a new instance holds 0 until it is assigned; [Key] marks
        /// it as the property that tells rows of this class apart, and the same pattern opens every
        /// class in this file.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// A null date is distinct from any real date: calling .Value on a null BEGDATE throws
        /// InvalidOperationException, while GetValueOrDefault() returns DateTime.MinValue, so
        /// readers must pick one behaviour.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public Nullable<short> PURCHCREXML { get; set; }
        public Nullable<short> PURCHCREEXCEL { get; set; }
        public Nullable<short> PURCHCREXPRL { get; set; }
        public Nullable<short> SALESCREXML { get; set; }
        public Nullable<short> SALESCREEXCEL { get; set; }
        public Nullable<short> SALESCREXPRL { get; set; }
        public Nullable<short> IMPORTCREXML { get; set; }
        public Nullable<short> IMPORTCREEXCEL { get; set; }
        public Nullable<short> IMPORTCREXPRL { get; set; }
        public Nullable<short> EXPORTCREXML { get; set; }
        public Nullable<short> EXPORTCREEXCEL { get; set; }
        public Nullable<short> EXPORTCREXPRL { get; set; }
        public Nullable<short> PRODUCECREXML { get; set; }
        public Nullable<short> PRODUCECREEXCEL { get; set; }
        public Nullable<short> PRODUCECREXPRL { get; set; }
        public Nullable<short> STOCKCREXML { get; set; }
        public Nullable<short> STOCKCREEXCEL { get; set; }
        public Nullable<short> STOCKCREXPRL { get; set; }
        /// <summary>
        /// The creation stamp is split into a date in CAPIBLOCK_CREADEDDATE and the clock time in
        /// three shorts, so 9:05:30 is stored as hour 9, minute 5, second 30 and rebuilding one
        /// DateTime is left to callers; no range check keeps hours within 0 to 23 or minutes within
        /// 0 to 59.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        /// <summary>
        /// The modification stamp mirrors the creation block: who, which date, then hour, minute
        /// and second as separate shorts, each independently nullable.
        /// </summary>
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
    
    }

    /// <summary>
    /// A code/definition record that names its account twice, as the int EXPACCREF and the text
    /// EXPACCCODE; nothing keeps the two in step, so updating one leaves the other unchanged.
    /// </summary>
    public class LG_001_REFLECT    
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// StringLength(9) is metadata only: the setter accepts a 10-character CODE, and it fails
        /// just when validated, for example by Validator.TryValidateObject with
        /// validateAllProperties set to true.
        /// </summary>
        [StringLength(9)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION { get; set; }
        public Nullable<int> EXPACCREF { get; set; }
        [StringLength(101)]
        public string EXPACCCODE { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> MODULENO { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        /// <summary>
        /// BFIRSTFICHE and BSECONDFICHE are shorts, not bools, so any value from -32768 to 32767
        /// can be stored, and code testing them must agree on which values it treats as set.
        /// </summary>
        public Nullable<short> BFIRSTFICHE { get; set; }
        public Nullable<short> BSECONDFICHE { get; set; }
    
    }

    /// <summary>
    /// Each row carries FICHEREF with LINENR and PERLINENR for placement, then three account groups
    /// (EX begin and end, YH, IN), each with a ref, a text code and, for three of them, a double
    /// ratio.
    /// </summary>
    public class LG_001_REFLECTTRANS    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> PERLINENR { get; set; }
        public Nullable<int> LINEREF { get; set; }
        public Nullable<int> EXBEGACCREF { get; set; }
        [StringLength(101)]
        public string EXBEGACCCODE { get; set; }
        public Nullable<int> EXENDACCREF { get; set; }
        [StringLength(101)]
        public string EXENDACCCODE { get; set; }
        /// <summary>
        /// Ratios are binary doubles, so 0.1 plus 0.2 gives 0.30000000000000004; checking that
        /// ratios add up to an exact total can fail by a tiny amount.
        /// </summary>
        public Nullable<double> EXRATIO { get; set; }
        public Nullable<int> YHACCREF { get; set; }
        [StringLength(101)]
        public string YHACCCODE { get; set; }
        public Nullable<double> YHRATIO { get; set; }
        public Nullable<int> INACCREF { get; set; }
        [StringLength(101)]
        public string INACCCODE { get; set; }
        public Nullable<double> INRATIO { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
    
    }
    
    /// <summary>
    /// Document entry with counts kept as shorts; ORIGINALCNT and COPYCNT accept negatives and wrap
    /// nothing themselves, since short arithmetic elsewhere decides overflow.
    /// </summary>
    public class LG_001_RELATEDDOCS    
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(11)]
        public string DOCCODE { get; set; }
        [StringLength(51)]
        public string DOCDEF { get; set; }
        public Nullable<int> CRELETTERREF { get; set; }
        public Nullable<short> ORIGINALCNT { get; set; }
        public Nullable<short> COPYCNT { get; set; }
    
    }

    /// <summary>
    /// Plan row with date range, bank account ref and two commission doubles; its back-reference is
    /// named ORGLOGICALREF, while other classes here use ORGLOGICREF, so code copying that field
    /// across classes must map the names.
    /// </summary>
    public class LG_001_REPAYPLAN    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> DEALINGTYPE { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        /// <summary>
        /// Payment terms are stored as text of at most 8 characters rather than numbers, so any
        /// parsing into days or counts happens outside this class.
        /// </summary>
        [StringLength(8)]
        public string FIRSTPAYTERM { get; set; }
        [StringLength(8)]
        public string REMPAYTERM { get; set; }
        public Nullable<int> BANKACCREF { get; set; }
        public Nullable<double> POSCOMSN { get; set; }
        public Nullable<double> POINTCOMSN { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICALREF { get; set; }
    
    }

    /// <summary>
    /// Plan header with code, definition, activity flag and early and late interest rates as
    /// doubles; REPAYPLANSLN carries a REPAYPLANREF field, but no attribute ties it to this class
    /// or to REPAYPLAN.
    /// </summary>
    public class LG_001_REPAYPLANS    
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        /// <summary>
        /// The trailing underscore is part of the property name, so reflection, serialisation or
        /// mapping by name must use DEFINITION_ exactly.
        /// </summary>
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        public Nullable<int> BANKACCREF { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> WRKDAYS { get; set; }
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
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<double> EARLYINTEREST { get; set; }
        public Nullable<double> LATEINTEREST { get; set; }
        public Nullable<short> DEFAULTFLG { get; set; }
    
    }

    /// <summary>
    /// Line rows hold up to four formula strings of 31 characters and a 51-character CONDITION as
    /// text; nothing here evaluates them, and order within a plan rests only on LINENO_.
    /// </summary>
    public class LG_001_REPAYPLANSLN    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> REPAYPLANREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        [StringLength(31)]
        public string FORMULA { get; set; }
        [StringLength(51)]
        public string CONDITION { get; set; }
        /// <summary>
        /// DAY, MONTH and YEAR, like REPAYDAY and REPAYMONTH, are short strings rather than
        /// numbers, so a value such as an empty string or a non-digit passes through unchecked.
        /// </summary>
        [StringLength(8)]
        public string DAY { get; set; }
        [StringLength(6)]
        public string MONTH { get; set; }
        [StringLength(6)]
        public string YEAR { get; set; }
        public Nullable<double> RNDVALUE { get; set; }
        public Nullable<double> DISCRATE { get; set; }
        public Nullable<double> POSCOMSN { get; set; }
        public Nullable<double> POINTCOMSN { get; set; }
        public Nullable<double> DUEDIFFCOMSN { get; set; }
        public Nullable<short> CALCTYPE { get; set; }
        [StringLength(8)]
        public string REPAYDAY { get; set; }
        [StringLength(6)]
        public string REPAYMONTH { get; set; }
        [StringLength(31)]
        public string FORMULA1 { get; set; }
        [StringLength(31)]
        public string FORMULA2 { get; set; }
        [StringLength(31)]
        public string FORMULA3 { get; set; }
    
    }

    /// <summary>
    /// Links a TAXDECLREF line to a purchase side (PINVREF, PLINEREF, PPERIODNR) and a sales side
    /// (SINVREF, SLINEREF, SPERIODNR), with amounts and VAT as doubles; both sides are
    /// independently nullable, so a row may carry only one of them.
    /// </summary>
    public class LG_001_RETTAXPEGG    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> TAXDECLREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> RETTYPE { get; set; }
        public Nullable<int> PINVREF { get; set; }
        public Nullable<int> PLINEREF { get; set; }
        public Nullable<int> SINVREF { get; set; }
        public Nullable<int> SLINEREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> TOTAL { get; set; }
        public Nullable<double> TOTALVAT { get; set; }
        public Nullable<System.DateTime> PINVDATE { get; set; }
        /// <summary>
        /// PINVDOCODE and PINVFICHENO copy text from the purchase side into this row, so they stay
        /// as written even if the referenced record later changes.
        /// </summary>
        [StringLength(33)]
        public string PINVDOCODE { get; set; }
        [StringLength(17)]
        public string PINVFICHENO { get; set; }
        public Nullable<int> PPERIODNR { get; set; }
        public Nullable<int> SPERIODNR { get; set; }
        public Nullable<double> EXPORTVATAMNT { get; set; }
        [StringLength(25)]
        public string CUSTDOCNO { get; set; }
        [StringLength(11)]
        public string RETTRANSCODE { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<short> PEXIMFCTYPE { get; set; }
        public Nullable<short> SEXIMFCTYPE { get; set; }
        public Nullable<short> PLINETYPE { get; set; }
    
    }

    /// <summary>
    /// Route header with a SALESMANREF and a 16-character PERIOD string whose format is not checked
    /// here.
    /// </summary>
    public class LG_001_ROUTE    
    {
      /// <summary>
      /// Same [Key] identity as the other classes; the odd indentation has no effect on the
      /// attribute.
      /// </summary>
      [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> STATUS { get; set; }
        [StringLength(16)]
        public string PERIOD { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    
    }

    /// <summary>
    /// Route member rows: ROUTEREF, a LINENO_ position and a CLIENTREF; nothing prevents two rows
    /// with the same route and client or the same line number.
    /// </summary>
    public class LG_001_ROUTETRS    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ROUTEREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
    
    }

    /// <summary>
    /// Routing header with separate APPROVED and ACTIVE shorts, a print counter and a workflow
    /// status int, all nullable and unvalidated.
    /// </summary>
    public class LG_001_ROUTING    
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public Nullable<short> ACTIVE { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        /// <summary>
        /// GUID is a string capped at 37 characters, not System.Guid, so format checks and
        /// comparisons are case- and format-sensitive unless callers parse it.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    
    }
    
    /// <summary>
    /// Routing line rows pairing ROUTINGREF and LINENO_ with an OPERATIONREF and an output item
    /// ref; COSTRELATED and PLANRELATED are shorts used as flags.
    /// </summary>
    public class LG_001_RTNGLINE    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ROUTINGREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> OPERATIONREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        public Nullable<short> COSTRELATED { get; set; }
        public Nullable<short> PLANRELATED { get; set; }
        public Nullable<int> OUTITEMREF { get; set; }
        [StringLength(51)]
        public string LINEEXP { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
    
    }
    
    /// <summary>
    /// Pure link row between CHARASGNREF and CHARVALREF; with no uniqueness rule here, the same
    /// pair can be stored more than once.
    /// </summary>
    public class LG_001_SELCHVAL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CHARASGNREF { get; set; }
        public Nullable<int> CHARVALREF { get; set; }
    
    }
    
    /// <summary>
    /// Assigns a shift to a source given by SOURCETYPE plus SOURCEREF from BEGDATE on; it carries
    /// both SHIFTREF and SHIFTTREF as separate fields, and which one a reader uses is up to that
    /// reader.
    /// </summary>
    public class LG_001_SHFTASGN    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> SOURCETYPE { get; set; }
        public Nullable<int> SOURCEREF { get; set; }
        public Nullable<int> SHIFTREF { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<int> SHIFTTREF { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    
    }

    /// <summary>
    /// Time slot row for a shift, with BEGTIME and ENDTIME as ints and a COSTFACTOR double; SITEID
    /// is an int here, unlike the short SITEID in most other classes, so copying it into those
    /// narrows the type.
    /// </summary>
    public class LG_001_SHFTTIME    
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SHIFTREF { get; set; }
        /// <summary>
        /// Nothing here requires BEGTIME to be less than ENDTIME, so a slot that crosses the end of
        /// a day or is reversed is stored as given.
        /// </summary>
        public Nullable<int> BEGTIME { get; set; }
        public Nullable<int> ENDTIME { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<double> COSTFACTOR { get; set; }
    
    }
    
    /// <summary>
    /// Shift header with code, name, WHOLEDAY flag and COSTFACTOR; SITEID and ORGLOGICREF are ints
    /// here as in SHFTTIME.
    /// </summary>
    public class LG_001_SHIFT    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// The creator field in this class is spelled CAPIBLOCK_CREADEDBY, while the other classes
        /// use CAPIBLOCK_CREATEDBY, so code reading the creator by name must use this spelling
        /// here.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREADEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<double> COSTFACTOR { get; set; }
        public Nullable<short> WHOLEDAY { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    
    }

}
