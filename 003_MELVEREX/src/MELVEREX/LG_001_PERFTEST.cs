/*
 * Holds one wide record of many independent columns: an int key, length-capped strings, and
 * nullable short, int, double and DateTime values. Several columns come as numbered series sharing
 * a type and cap, such as DOMINANTREFS1 to 12, FREIGHTTYPCODE1 to 10 and KEYWORD1 to 5. No member
 * computes or validates another, so only the DataAnnotations attributes constrain input, and every
 * nullable member starts as null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
  public partial class  LG_001_PERFTEST
  {
    /// <summary>
    /// LOGICALREF is the only non-nullable value and the member marked [Key]. A freshly created
    /// instance holds 0 there until it is set.
    /// </summary>
    [Key]
    public int LOGICALREF { get; set; }	
    /// <summary>
    /// ACTIVE, CARDTYPE and the other short flags are nullable shorts, so null, 0 and 1 are three
    /// different states. No range narrower than -32768 to 32767 is enforced.
    /// </summary>
    public Nullable<short> ACTIVE { get; set; }	
    public Nullable<short> CARDTYPE { get; set; }	
    /// <summary>
    /// CODE allows up to 25 characters and NAME up to 51. For example, a 30-character CODE fails
    /// validation, while a 30-character NAME passes.
    /// </summary>
    [StringLength(25)]
    public string CODE { get; set; }	
    [StringLength(51)]
    public string NAME { get; set; }	
    [StringLength(25)]
    public string STGRPCODE { get; set; }	
    [StringLength(25)]
    public string PRODUCERCODE { get; set; }	
    [StringLength(11)]
    public string SPECODE { get; set; }	
    [StringLength(11)]
    public string CYPHCODE { get; set; }	
    public Nullable<short> CLASSTYPE { get; set; }	
    public Nullable<short> PURCHBRWS { get; set; }	
    public Nullable<short> SALESBRWS { get; set; }	
    public Nullable<short> MTRLBRWS { get; set; }	
    /// <summary>
    /// VAT, SELLVAT, RETURNVAT, SELLPRVAT and RETURNPRVAT are separate nullable doubles, and none
    /// is derived from another.
    /// </summary>
    public Nullable<double> VAT { get; set; }	
    public Nullable<int> PAYMENTREF { get; set; }	
    public Nullable<short> TRACKTYPE { get; set; }	
    public Nullable<short> LOCTRACKING { get; set; }	
    public Nullable<short> TOOL { get; set; }	
    public Nullable<short> AUTOINCSL { get; set; }	
    public Nullable<short> DIVLOTSIZE { get; set; }	
    public Nullable<double> SHELFLIFE { get; set; }	
    public Nullable<short> SHELFDATE { get; set; }	
    /// <summary>
    /// DOMINANTREFS1 through DOMINANTREFS12 are twelve separate properties, not an array. Code that
    /// loops over them has to name each one or use reflection.
    /// </summary>
    public Nullable<int> DOMINANTREFS1 { get; set; }	
    public Nullable<int> DOMINANTREFS2 { get; set; }	
    public Nullable<int> DOMINANTREFS3 { get; set; }	
    public Nullable<int> DOMINANTREFS4 { get; set; }	
    public Nullable<int> DOMINANTREFS5 { get; set; }	
    public Nullable<int> DOMINANTREFS6 { get; set; }	
    public Nullable<int> DOMINANTREFS7 { get; set; }	
    public Nullable<int> DOMINANTREFS8 { get; set; }	
    public Nullable<int> DOMINANTREFS9 { get; set; }	
    public Nullable<int> DOMINANTREFS10 { get; set; }	
    public Nullable<int> DOMINANTREFS11 { get; set; }	
    public Nullable<int> DOMINANTREFS12 { get; set; }	
    public Nullable<short> IMAGEINC { get; set; }	
    public Nullable<short> TEXTINC { get; set; }	
    /// <summary>
    /// DEPRTYPE, DEPRRATE, DEPRDUR, REVALFLAG, REVDEPRFLAG and PARTDEP are repeated below with a 2
    /// suffix. The two sets share types, but nothing copies values between them.
    /// </summary>
    public Nullable<short> DEPRTYPE { get; set; }	
    public Nullable<double> DEPRRATE { get; set; }	
    public Nullable<short> DEPRDUR { get; set; }	
    /// <summary>
    /// SALVAGEVAL has a counterpart, SALVAGEVAL2, declared further down, and the two are set
    /// independently.
    /// </summary>
    public Nullable<double> SALVAGEVAL { get; set; }	
    public Nullable<short> REVALFLAG { get; set; }	
    public Nullable<short> REVDEPRFLAG { get; set; }	
    public Nullable<short> PARTDEP { get; set; }	
    public Nullable<short> DEPRTYPE2 { get; set; }	
    public Nullable<double> DEPRRATE2 { get; set; }	
    public Nullable<short> DEPRDUR2 { get; set; }	
    public Nullable<short> REVALFLAG2 { get; set; }	
    public Nullable<short> REVDEPRFLAG2 { get; set; }	
    public Nullable<short> PARTDEP2 { get; set; }	
    /// <summary>
    /// APPROVED here and APPROVE with APPROVEDATE further down are distinct columns. Setting one
    /// leaves the others unchanged.
    /// </summary>
    public Nullable<short> APPROVED { get; set; }	
    public Nullable<int> UNITSETREF { get; set; }	
    public Nullable<int> QCCSETREF { get; set; }	
    public Nullable<double> DISTAMOUNT { get; set; }	
    /// <summary>
    /// As elsewhere, the CAPIBLOCK_ dates and the separate hour, minute and second shorts are
    /// unrelated properties, so a caller must set each one.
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
    public Nullable<short> SITEID { get; set; }	
    public Nullable<short> RECSTATUS { get; set; }	
    public Nullable<int> ORGLOGICREF { get; set; }	
    /// <summary>
    /// UNIVID shares its 25-character cap with LOGOID and ORGLOGOID. Null passes validation because
    /// StringLength sets no minimum.
    /// </summary>
    [StringLength(25)]
    public string UNIVID { get; set; }	
    public Nullable<short> DISTLOTUNITS { get; set; }	
    public Nullable<short> COMBLOTUNITS { get; set; }	
    public Nullable<int> WFSTATUS { get; set; }	
    public Nullable<double> DISTPOINT { get; set; }	
    public Nullable<double> CAMPPOINT { get; set; }	
    public Nullable<short> CANUSEINTRNS { get; set; }	
    /// <summary>
    /// ISONR allows 11 characters, GROUPNR 9 and PRODCOUNTRY 13. A 10-character value fails in
    /// GROUPNR but passes in ISONR.
    /// </summary>
    [StringLength(11)]
    public string ISONR { get; set; }	
    [StringLength(9)]
    public string GROUPNR { get; set; }	
    [StringLength(13)]
    public string PRODCOUNTRY { get; set; }	
    public Nullable<int> ADDTAXREF { get; set; }	
    public Nullable<double> QPRODAMNT { get; set; }	
    public Nullable<int> QPRODUOM { get; set; }	
    public Nullable<short> QPRODSRCINDEX { get; set; }	
    /// <summary>
    /// EXTACCESSFLAGS and EXTCARDFLAGS are held as whole nullable ints, and this class doesn't
    /// split them into parts.
    /// </summary>
    public Nullable<int> EXTACCESSFLAGS { get; set; }	
    public Nullable<short> PACKET { get; set; }	
    public Nullable<double> SALVAGEVAL2 { get; set; }	
    public Nullable<double> SELLVAT { get; set; }	
    public Nullable<double> RETURNVAT { get; set; }	
    [StringLength(25)]
    public string LOGOID { get; set; }	
    public Nullable<short> LIDCONFIRMED { get; set; }	
    /// <summary>
    /// GTIPCODE, EXPCTGNO, B2CCODE and EANBARCODE are plain strings capped at 25 characters, and
    /// nothing checks their format or digits.
    /// </summary>
    [StringLength(25)]
    public string GTIPCODE { get; set; }	
    [StringLength(25)]
    public string EXPCTGNO { get; set; }	
    [StringLength(25)]
    public string B2CCODE { get; set; }	
    public Nullable<int> MARKREF { get; set; }	
    public Nullable<short> IMAGE2INC { get; set; }	
    public Nullable<double> AVRWHDURATION { get; set; }	
    public Nullable<int> EXTCARDFLAGS { get; set; }	
    public Nullable<double> MINORDAMOUNT { get; set; }	
    [StringLength(51)]
    public string FREIGHTPLACE { get; set; }	
    /// <summary>
    /// FREIGHTTYPCODE1 to FREIGHTTYPCODE10 each take up to 13 characters and are set independently.
    /// Leaving earlier ones null doesn't block later ones.
    /// </summary>
    [StringLength(13)]
    public string FREIGHTTYPCODE1 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE2 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE3 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE4 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE5 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE6 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE7 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE8 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE9 { get; set; }	
    [StringLength(13)]
    public string FREIGHTTYPCODE10 { get; set; }	
    [StringLength(13)]
    public string STATECODE { get; set; }	
    /// <summary>
    /// STATENAME permits 41 characters while STATECODE permits 13, and the class keeps no link
    /// between the two.
    /// </summary>
    [StringLength(41)]
    public string STATENAME { get; set; }	
    [StringLength(25)]
    public string EXPCATEGORY { get; set; }	
    /// <summary>
    /// LOSTFACTOR is a nullable double with no declared range, so zero or negative values are
    /// accepted as given.
    /// </summary>
    public Nullable<double> LOSTFACTOR { get; set; }	
    public Nullable<short> TEXTINCENG { get; set; }	
    [StringLength(25)]
    public string EANBARCODE { get; set; }	
    [StringLength(31)]
    public string DEPRCLASSTYPE { get; set; }	
    public Nullable<int> WFLOWCRDREF { get; set; }	
    public Nullable<double> SELLPRVAT { get; set; }	
    public Nullable<double> RETURNPRVAT { get; set; }	
    /// <summary>
    /// LOWLEVELCODES1 to LOWLEVELCODES10 form another fixed series of ten nullable ints, separate
    /// from the twelve DOMINANTREFS columns.
    /// </summary>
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
    [StringLength(25)]
    public string ORGLOGOID { get; set; }	
    public Nullable<short> QPRODDEPART { get; set; }	
    public Nullable<short> CANCONFIGURE { get; set; }	
    public Nullable<int> CHARSETREF { get; set; }	
    public Nullable<short> CANDEDUCT { get; set; }	
    public Nullable<int> CONSCODEREF { get; set; }	
    /// <summary>
    /// SPECODE2 to SPECODE5 extend SPECODE with the same 11-character cap, giving five independent
    /// columns in total.
    /// </summary>
    [StringLength(11)]
    public string SPECODE2 { get; set; }	
    [StringLength(11)]
    public string SPECODE3 { get; set; }	
    [StringLength(11)]
    public string SPECODE4 { get; set; }	
    [StringLength(11)]
    public string SPECODE5 { get; set; }	
    public Nullable<short> EXPENSE { get; set; }	
    [StringLength(25)]
    public string ORIGIN { get; set; }	
    /// <summary>
    /// NAME2 allows 51 characters and NAME3 allows 201. A 100-character text fits NAME3 but fails
    /// validation in NAME2 or NAME.
    /// </summary>
    [StringLength(51)]
    public string NAME2 { get; set; }	
    public Nullable<short> COMPKDVUSE { get; set; }	
    public Nullable<short> USEDINPERIODS { get; set; }	
    /// <summary>
    /// EXIMTAX1 to EXIMTAX5 are five nullable doubles, and no sum or total is kept alongside them.
    /// </summary>
    public Nullable<double> EXIMTAX1 { get; set; }	
    public Nullable<double> EXIMTAX2 { get; set; }	
    public Nullable<double> EXIMTAX3 { get; set; }	
    public Nullable<double> EXIMTAX4 { get; set; }	
    public Nullable<double> EXIMTAX5 { get; set; }	
    public Nullable<short> PRODUCTLEVEL { get; set; }	
    public Nullable<short> APPSPEVATMATRAH { get; set; }	
    [StringLength(201)]
    public string NAME3 { get; set; }	
    public Nullable<short> FACOSTKEYS { get; set; }	
    public Nullable<short> KKLINESDISABLE { get; set; }	
    public Nullable<short> APPROVE { get; set; }	
    public Nullable<System.DateTime> APPROVEDATE { get; set; }	
    [StringLength(51)]
    public string GLOBALID { get; set; }	
    public Nullable<short> SALEDEDUCTPART1 { get; set; }	
    public Nullable<short> SALEDEDUCTPART2 { get; set; }	
    public Nullable<short> PURCDEDUCTPART1 { get; set; }	
    public Nullable<short> PURCDEDUCTPART2 { get; set; }	
    /// <summary>
    /// CATEGORYNAME has the largest cap in the class at 256 characters, while CATEGORYID beside it
    /// allows 51.
    /// </summary>
    [StringLength(51)]
    public string CATEGORYID { get; set; }	
    [StringLength(256)]
    public string CATEGORYNAME { get; set; }	
    /// <summary>
    /// KEYWORD1 to KEYWORD5 each allow 121 characters. A 122-character keyword fails validation,
    /// and nothing here trims it first.
    /// </summary>
    [StringLength(121)]
    public string KEYWORD1 { get; set; }	
    [StringLength(121)]
    public string KEYWORD2 { get; set; }	
    [StringLength(121)]
    public string KEYWORD3 { get; set; }	
    [StringLength(121)]
    public string KEYWORD4 { get; set; }	
    [StringLength(121)]
    public string KEYWORD5 { get; set; }	
    /// <summary>
    /// GUID is a 37-character string rather than a System.Guid, so its format isn't checked and any
    /// text up to that length passes.
    /// </summary>
    [StringLength(37)]
    public string GUID { get; set; }	
    /// <summary>
    /// DEMANDMEETSORTFLD1 to DEMANDMEETSORTFLD5 are five independent 51-character strings, and the
    /// class applies no ordering among them.
    /// </summary>
    [StringLength(51)]
    public string DEMANDMEETSORTFLD1 { get; set; }	
    [StringLength(51)]
    public string DEMANDMEETSORTFLD2 { get; set; }	
    [StringLength(51)]
    public string DEMANDMEETSORTFLD3 { get; set; }	
    [StringLength(51)]
    public string DEMANDMEETSORTFLD4 { get; set; }	
    [StringLength(51)]
    public string DEMANDMEETSORTFLD5 { get; set; }	
    /// <summary>
    /// DEDUCTCODE allows 11 characters. The SALEDEDUCTPART and PURCDEDUCTPART shorts above it
    /// aren't derived from it.
    /// </summary>
    [StringLength(11)]
    public string DEDUCTCODE { get; set; }	
    /// <summary>
    /// PROJECTREF is another nullable int with no check against any other record's key.
    /// </summary>
    public Nullable<int> PROJECTREF { get; set; }	
  }
}
