/*
 * Declares plain entity classes that Entity Framework maps to database tables, with one property
 * per column. Each class has a single non-nullable Int32 LOGICALREF marked [Key]. Every other
 * numeric or date property is a Nullable value type, so a database NULL reads back as null instead
 * of zero. [StringLength] caps text properties: DataAnnotations validation checks it, and Entity
 * Framework Code First uses it as the column's maximum length. The classes carry no behaviour and
 * no navigation properties, and rows point at one another only through integer fields, so any join
 * or consistency check must be written by the code that queries them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;

namespace MELVEREX.Model
{
  /// <summary>
  /// This class has by far the most columns here, including several fixed groups of numbered
  /// columns. Each numbered column is its own property, so the size of each group is fixed by the
  /// class, and treating a group as a list means naming every property in it.
  /// </summary>
  public class LG_001_ITEMS
  {
    /// <summary>
    /// [Key] makes LOGICALREF the primary key. Under Entity Framework's default conventions a
    /// non-nullable Int32 key is database-generated, so a new entity is normally added with 0 here
    /// and gets its value when saved.
    /// </summary>
    [Key]
    public Int32 LOGICALREF { get; set; }
    /// <summary>
    /// Flag-like columns are Nullable&lt;Int16&gt;. When ACTIVE is null, the lifted comparison
    /// ACTIVE == 0 is false and so is ACTIVE != 0 == false, so callers need HasValue or ?? before
    /// branching on these.
    /// </summary>
    public Nullable<Int16> ACTIVE { get; set; }
    public Nullable<Int16> CARDTYPE { get; set; }
    /// <summary>
    /// StringLength(25) lets validation accept a 25-character CODE and reject a 26-character one.
    /// Code First also takes it as the column's maximum length, so changing the number changes the
    /// mapped schema.
    /// </summary>
    [StringLength(25)]
    public String CODE { get; set; }
    [StringLength(51)]
    public String NAME { get; set; }
    [StringLength(25)]
    public String STGRPCODE { get; set; }
    [StringLength(25)]
    public String PRODUCERCODE { get; set; }
    [StringLength(11)]
    public String SPECODE { get; set; }
    [StringLength(11)]
    public String CYPHCODE { get; set; }
    public Nullable<Int16> CLASSTYPE { get; set; }
    public Nullable<Int16> PURCHBRWS { get; set; }
    public Nullable<Int16> SALESBRWS { get; set; }
    public Nullable<Int16> MTRLBRWS { get; set; }
    /// <summary>
    /// Rates and amounts are Double, which is binary floating point: 0.1 + 0.2 gives
    /// 0.30000000000000004. Equality tests on these properties therefore need a tolerance.
    /// </summary>
    public Nullable<Double> VAT { get; set; }
    public Nullable<Int32> PAYMENTREF { get; set; }
    public Nullable<Int16> TRACKTYPE { get; set; }
    public Nullable<Int16> LOCTRACKING { get; set; }
    public Nullable<Int16> TOOL { get; set; }
    public Nullable<Int16> AUTOINCSL { get; set; }
    public Nullable<Int16> DIVLOTSIZE { get; set; }
    public Nullable<Double> SHELFLIFE { get; set; }
    public Nullable<Int16> SHELFDATE { get; set; }
    /// <summary>
    /// DOMINANTREFS1 through DOMINANTREFS12 are twelve separate columns, not a collection. Adding a
    /// thirteenth needs both a new property and a matching column.
    /// </summary>
    public Nullable<Int32> DOMINANTREFS1 { get; set; }
    public Nullable<Int32> DOMINANTREFS2 { get; set; }
    public Nullable<Int32> DOMINANTREFS3 { get; set; }
    public Nullable<Int32> DOMINANTREFS4 { get; set; }
    public Nullable<Int32> DOMINANTREFS5 { get; set; }
    public Nullable<Int32> DOMINANTREFS6 { get; set; }
    public Nullable<Int32> DOMINANTREFS7 { get; set; }
    public Nullable<Int32> DOMINANTREFS8 { get; set; }
    public Nullable<Int32> DOMINANTREFS9 { get; set; }
    public Nullable<Int32> DOMINANTREFS10 { get; set; }
    public Nullable<Int32> DOMINANTREFS11 { get; set; }
    public Nullable<Int32> DOMINANTREFS12 { get; set; }
    public Nullable<Int16> IMAGEINC { get; set; }
    public Nullable<Int16> TEXTINC { get; set; }
    public Nullable<Int16> DEPRTYPE { get; set; }
    public Nullable<Double> DEPRRATE { get; set; }
    public Nullable<Int16> DEPRDUR { get; set; }
    public Nullable<Double> SALVAGEVAL { get; set; }
    public Nullable<Int16> REVALFLAG { get; set; }
    public Nullable<Int16> REVDEPRFLAG { get; set; }
    public Nullable<Int16> PARTDEP { get; set; }
    public Nullable<Int16> DEPRTYPE2 { get; set; }
    public Nullable<Double> DEPRRATE2 { get; set; }
    public Nullable<Int16> DEPRDUR2 { get; set; }
    public Nullable<Int16> REVALFLAG2 { get; set; }
    public Nullable<Int16> REVDEPRFLAG2 { get; set; }
    public Nullable<Int16> PARTDEP2 { get; set; }
    public Nullable<Int16> APPROVED { get; set; }
    public Nullable<Int32> UNITSETREF { get; set; }
    public Nullable<Int32> QCCSETREF { get; set; }
    public Nullable<Double> DISTAMOUNT { get; set; }
    /// <summary>
    /// The CAPIBLOCK_ group keeps the date in a DateTime and the hour, minute and second in
    /// separate Int16 columns. Nothing in this class combines or checks them against each other.
    /// </summary>
    public Nullable<Int16> CAPIBLOCK_CREATEDBY { get; set; }
    /// <summary>
    /// Property names map to column names exactly as written, so this name keeps its current
    /// spelling. Renaming it, even to correct a letter, would point it at a different column.
    /// </summary>
    public Nullable<DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDHOUR { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDMIN { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDSEC { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDBY { get; set; }
    public Nullable<DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDHOUR { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDMIN { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDSEC { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    [StringLength(25)]
    public String UNIVID { get; set; }
    public Nullable<Int16> DISTLOTUNITS { get; set; }
    public Nullable<Int16> COMBLOTUNITS { get; set; }
    public Nullable<Int32> WFSTATUS { get; set; }
    public Nullable<Double> DISTPOINT { get; set; }
    public Nullable<Double> CAMPPOINT { get; set; }
    public Nullable<Int16> CANUSEINTRNS { get; set; }
    [StringLength(11)]
    public String ISONR { get; set; }
    [StringLength(9)]
    public String GROUPNR { get; set; }
    [StringLength(13)]
    public String PRODCOUNTRY { get; set; }
    public Nullable<Int32> ADDTAXREF { get; set; }
    public Nullable<Double> QPRODAMNT { get; set; }
    public Nullable<Int32> QPRODUOM { get; set; }
    public Nullable<Int16> QPRODSRCINDEX { get; set; }
    public Nullable<Int32> EXTACCESSFLAGS { get; set; }
    public Nullable<Int16> PACKET { get; set; }
    public Nullable<Double> SALVAGEVAL2 { get; set; }
    public Nullable<Double> SELLVAT { get; set; }
    public Nullable<Double> RETURNVAT { get; set; }
    [StringLength(25)]
    public String LOGOID { get; set; }
    public Nullable<Int16> LIDCONFIRMED { get; set; }
    [StringLength(25)]
    public String GTIPCODE { get; set; }
    [StringLength(25)]
    public String EXPCTGNO { get; set; }
    [StringLength(25)]
    public String B2CCODE { get; set; }
    public Nullable<Int32> MARKREF { get; set; }
    public Nullable<Int16> IMAGE2INC { get; set; }
    public Nullable<Double> AVRWHDURATION { get; set; }
    public Nullable<Int32> EXTCARDFLAGS { get; set; }
    public Nullable<Double> MINORDAMOUNT { get; set; }
    [StringLength(51)]
    public String FREIGHTPLACE { get; set; }
    /// <summary>
    /// FREIGHTTYPCODE1 through FREIGHTTYPCODE10 are ten independent columns, each capped at 13
    /// characters.
    /// </summary>
    [StringLength(13)]
    public String FREIGHTTYPCODE1 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE2 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE3 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE4 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE5 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE6 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE7 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE8 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE9 { get; set; }
    [StringLength(13)]
    public String FREIGHTTYPCODE10 { get; set; }
    [StringLength(13)]
    public String STATECODE { get; set; }
    [StringLength(41)]
    public String STATENAME { get; set; }
    [StringLength(25)]
    public String EXPCATEGORY { get; set; }
    public Nullable<Double> LOSTFACTOR { get; set; }
    public Nullable<Int16> TEXTINCENG { get; set; }
    [StringLength(25)]
    public String EANBARCODE { get; set; }
    [StringLength(31)]
    public String DEPRCLASSTYPE { get; set; }
    public Nullable<Int32> WFLOWCRDREF { get; set; }
    public Nullable<Double> SELLPRVAT { get; set; }
    public Nullable<Double> RETURNPRVAT { get; set; }
    /// <summary>
    /// LOWLEVELCODES1 through LOWLEVELCODES10 are ten separate nullable Int32 columns. A null in
    /// one says nothing about the others.
    /// </summary>
    public Nullable<Int32> LOWLEVELCODES1 { get; set; }
    public Nullable<Int32> LOWLEVELCODES2 { get; set; }
    public Nullable<Int32> LOWLEVELCODES3 { get; set; }
    public Nullable<Int32> LOWLEVELCODES4 { get; set; }
    public Nullable<Int32> LOWLEVELCODES5 { get; set; }
    public Nullable<Int32> LOWLEVELCODES6 { get; set; }
    public Nullable<Int32> LOWLEVELCODES7 { get; set; }
    public Nullable<Int32> LOWLEVELCODES8 { get; set; }
    public Nullable<Int32> LOWLEVELCODES9 { get; set; }
    public Nullable<Int32> LOWLEVELCODES10 { get; set; }
    [StringLength(25)]
    public String ORGLOGOID { get; set; }
    public Nullable<Int16> QPRODDEPART { get; set; }
    public Nullable<Int16> CANCONFIGURE { get; set; }
    public Nullable<Int32> CHARSETREF { get; set; }
    public Nullable<Int16> CANDEDUCT { get; set; }
    public Nullable<Int32> CONSCODEREF { get; set; }
    [StringLength(11)]
    public String SPECODE2 { get; set; }
    [StringLength(11)]
    public String SPECODE3 { get; set; }
    [StringLength(11)]
    public String SPECODE4 { get; set; }
    [StringLength(11)]
    public String SPECODE5 { get; set; }
    public Nullable<Int16> EXPENSE { get; set; }
    [StringLength(25)]
    public String ORIGIN { get; set; }
    [StringLength(51)]
    public String NAME2 { get; set; }
    public Nullable<Int16> COMPKDVUSE { get; set; }
    public Nullable<Int16> USEDINPERIODS { get; set; }
    public Nullable<Double> EXIMTAX1 { get; set; }
    public Nullable<Double> EXIMTAX2 { get; set; }
    public Nullable<Double> EXIMTAX3 { get; set; }
    public Nullable<Double> EXIMTAX4 { get; set; }
    public Nullable<Double> EXIMTAX5 { get; set; }
    public Nullable<Int16> PRODUCTLEVEL { get; set; }
    public Nullable<Int16> APPSPEVATMATRAH { get; set; }
    /// <summary>
    /// NAME3 allows 201 characters, while NAME and NAME2 allow 51. Copying a 60-character NAME3
    /// into NAME therefore fails validation.
    /// </summary>
    [StringLength(201)]
    public String NAME3 { get; set; }
    public Nullable<Int16> FACOSTKEYS { get; set; }
    public Nullable<Int16> KKLINESDISABLE { get; set; }
    public Nullable<Int16> APPROVE { get; set; }
    public Nullable<DateTime> APPROVEDATE { get; set; }
    [StringLength(51)]
    public String GLOBALID { get; set; }
    public Nullable<Int16> SALEDEDUCTPART1 { get; set; }
    public Nullable<Int16> SALEDEDUCTPART2 { get; set; }
    public Nullable<Int16> PURCDEDUCTPART1 { get; set; }
    public Nullable<Int16> PURCDEDUCTPART2 { get; set; }
    [StringLength(51)]
    public String CATEGORYID { get; set; }
    [StringLength(256)]
    public String CATEGORYNAME { get; set; }
    [StringLength(121)]
    public String KEYWORD1 { get; set; }
    [StringLength(121)]
    public String KEYWORD2 { get; set; }
    [StringLength(121)]
    public String KEYWORD3 { get; set; }
    [StringLength(121)]
    public String KEYWORD4 { get; set; }
    [StringLength(121)]
    public String KEYWORD5 { get; set; }
    /// <summary>
    /// GUID is a String, not System.Guid, so no format is checked here. Only the 37-character limit
    /// applies.
    /// </summary>
    [StringLength(37)]
    public String GUID { get; set; }
    [StringLength(51)]
    public String DEMANDMEETSORTFLD1 { get; set; }
    [StringLength(51)]
    public String DEMANDMEETSORTFLD2 { get; set; }
    [StringLength(51)]
    public String DEMANDMEETSORTFLD3 { get; set; }
    [StringLength(51)]
    public String DEMANDMEETSORTFLD4 { get; set; }
    [StringLength(51)]
    public String DEMANDMEETSORTFLD5 { get; set; }
    [StringLength(11)]
    public String DEDUCTCODE { get; set; }
    /// <summary>
    /// PROJECTREF, like the other ...REF integers in this class, has no navigation property or
    /// foreign-key attribute. Loading this entity never loads the row it names.
    /// </summary>
    public Nullable<Int32> PROJECTREF { get; set; }
  }

  /// <summary>
  /// This class pairs MAINITEMREF with SUBITEMREF and adds ordering, conversion and quantity
  /// fields. Both references are nullable, so the class accepts a row with either one missing.
  /// </summary>
  public class LG_001_ITEMSUBS
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    public Nullable<Int32> MAINITEMREF { get; set; }
    public Nullable<Int32> SUBITEMREF { get; set; }
    /// <summary>
    /// The trailing underscore is part of the mapped name, as with the other underscore-suffixed
    /// properties in this document. Removing it changes the column it maps to.
    /// </summary>
    public Nullable<Int16> LINENO_ { get; set; }
    public Nullable<Int16> PRIORITY { get; set; }
    public Nullable<Double> CONVFACT1 { get; set; }
    public Nullable<Double> CONVFACT2 { get; set; }
    /// <summary>
    /// No check ties MINQUANTITY to MAXQUANTITY, so a row with a minimum of 10 and a maximum of 5
    /// loads without error.
    /// </summary>
    public Nullable<Double> MAXQUANTITY { get; set; }
    public Nullable<Double> MINQUANTITY { get; set; }
    /// <summary>
    /// Either bound may be null. A lifted comparison such as BEGDATE &lt;= today is false when
    /// BEGDATE is null, so range filters must decide explicitly how a missing bound behaves.
    /// </summary>
    public Nullable<DateTime> BEGDATE { get; set; }
    public Nullable<DateTime> ENDDATE { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    public Nullable<Int32> MAINVRNTREF { get; set; }
    public Nullable<Int32> SUBVRNTREF { get; set; }
    public Nullable<Int16> SOURCEINDEX { get; set; }
  }

  /// <summary>
  /// This class links ITEMREF and BOMREF with priority, quantity bounds and a BEGDATE/ENDDATE pair.
  /// Those dates follow the same nullable comparison rules as in LG_001_ITEMSUBS, even though they
  /// are not declared next to each other.
  /// </summary>
  public class LG_001_ITMBOMAS
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    /// <summary>
    /// ITEMREF and BOMREF are plain nullable integers, and the class does not require either to be
    /// set.
    /// </summary>
    public Nullable<Int32> ITEMREF { get; set; }
    public Nullable<Int32> BOMREF { get; set; }
    public Nullable<Int16> RELTYPE { get; set; }
    public Nullable<Int16> FACTORYNR { get; set; }
    public Nullable<Int16> PRIORITY { get; set; }
    public Nullable<Int16> LINENR { get; set; }
    public Nullable<Double> MAXQUANTITY { get; set; }
    public Nullable<Double> MINQUANTITY { get; set; }
    public Nullable<DateTime> BEGDATE { get; set; }
    public Nullable<Int16> STDCOSTFLAG { get; set; }
    public Nullable<Int16> FORMRP { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    public Nullable<DateTime> ENDDATE { get; set; }
    public Nullable<Int32> REVREF { get; set; }
  }

  /// <summary>
  /// This class stores PARENTREF/CHILDREF pairs with an UPLEVEL value. Nothing here stops a row
  /// from naming the same reference on both sides, so code that walks these pairs should track the
  /// references it has already visited.
  /// </summary>
  public class LG_001_ITMCLSAS
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    public Nullable<Int32> PARENTREF { get; set; }
    public Nullable<Int32> CHILDREF { get; set; }
    public Nullable<Int16> UPLEVEL { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
  }

  /// <summary>
  /// The key is LOGICALREF alone, not FACTORYNR with ITEMREF, so nothing in this class keeps that
  /// pair unique across rows.
  /// </summary>
  public class LG_001_ITMFACTP
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    public Nullable<Int16> FACTORYNR { get; set; }
    public Nullable<Int32> ITEMREF { get; set; }
    public Nullable<Int16> SPECIALIZED { get; set; }
    public Nullable<Int16> PROCURECLASS { get; set; }
    public Nullable<Int32> LOWLEVELCODE { get; set; }
    public Nullable<Int16> DIVLOTSIZE { get; set; }
    public Nullable<Int16> MRPCNTRL { get; set; }
    public Nullable<Int16> PLANPOLICY { get; set; }
    public Nullable<Int16> LOTSIZINGMTD { get; set; }
    /// <summary>
    /// FIXEDLOTSIZE, YIELD and the order-quantity fields each have a second set with a 2 suffix
    /// further down. The two sets are independent properties, and reading code has to choose which
    /// set it uses.
    /// </summary>
    public Nullable<Double> FIXEDLOTSIZE { get; set; }
    public Nullable<Double> YIELD { get; set; }
    public Nullable<Double> MINORDERQTY { get; set; }
    public Nullable<Double> MAXORDERQTY { get; set; }
    public Nullable<Double> MULTORDERQTY { get; set; }
    public Nullable<Double> MINORDERDAY { get; set; }
    public Nullable<Double> MAXORDERDAY { get; set; }
    public Nullable<Double> REORDERPOINT { get; set; }
    public Nullable<Int16> AUTOMTRISSUE { get; set; }
    [StringLength(25)]
    public String PLANNERREF { get; set; }
    [StringLength(25)]
    public String BUYERREF { get; set; }
    [StringLength(25)]
    public String SELADMINREF { get; set; }
    [StringLength(25)]
    public String CSTANALYSTREF { get; set; }
    /// <summary>
    /// DEFSERILOTNO allows up to 101 characters, a wider limit than the 25 used by the
    /// reference-code strings above it.
    /// </summary>
    [StringLength(101)]
    public String DEFSERILOTNO { get; set; }
    public Nullable<Int16> AUTOLOTOUTMTD { get; set; }
    public Nullable<Int16> LOTPARTY { get; set; }
    public Nullable<Double> OUTLOTSIZE { get; set; }
    public Nullable<Int16> COUNTFORMPS { get; set; }
    public Nullable<Int16> LOTSIZINGMTD2 { get; set; }
    public Nullable<Double> FIXEDLOTSIZE2 { get; set; }
    public Nullable<Double> YIELD2 { get; set; }
    public Nullable<Double> MINORDERQTY2 { get; set; }
    public Nullable<Double> MAXORDERQTY2 { get; set; }
    public Nullable<Double> MULTORDERQTY2 { get; set; }
    public Nullable<Int16> CHECKALLINVENS { get; set; }
    public Nullable<Int16> PRODUCTIONFACT { get; set; }
    public Nullable<Int16> PROCUREINVEN { get; set; }
    public Nullable<Int32> VARIANTREF { get; set; }
  }

  /// <summary>
  /// This class repeats the CAPIBLOCK_ columns of LG_001_ITEMS with the same names and types,
  /// including the same spelling of the created-date property. Code shared between the two must
  /// keep those names identical.
  /// </summary>
  public class LG_001_ITMLVLTMP
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    [StringLength(25)]
    public String CODE { get; set; }
    [StringLength(51)]
    public String DEFINITION_ { get; set; }
    [StringLength(11)]
    public String SPECODE { get; set; }
    [StringLength(11)]
    public String CYPHCODE { get; set; }
    public Nullable<Int16> BRANCH { get; set; }
    public Nullable<Int16> FACTORY { get; set; }
    public Nullable<Int16> DEPARTMENT { get; set; }
    public Nullable<Int16> WAREHOUSE { get; set; }
    public Nullable<Int16> TEXTINC { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    public Nullable<Int32> WFSTATUS { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDBY { get; set; }
    public Nullable<DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDHOUR { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDMIN { get; set; }
    public Nullable<Int16> CAPIBLOCK_CREATEDSEC { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDBY { get; set; }
    public Nullable<DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDHOUR { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDMIN { get; set; }
    public Nullable<Int16> CAPIBLOCK_MODIFIEDSEC { get; set; }
    [StringLength(37)]
    public String GUID { get; set; }
  }

  /// <summary>
  /// These line rows carry ITMLVLTMPREF and LINENO_ as plain nullable integers, so line order and
  /// parent membership depend entirely on the values stored.
  /// </summary>
  public class LG_001_ITMLVLTMPLN
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    public Nullable<Int32> ITMLVLTMPREF { get; set; }
    public Nullable<Int16> LINENO_ { get; set; }
    public Nullable<Int16> WAREHOUSE { get; set; }
    public Nullable<Int16> LINETYPE { get; set; }
    [StringLength(25)]
    public String CODE { get; set; }
    [StringLength(201)]
    public String NAME { get; set; }
    [StringLength(25)]
    public String VCODE { get; set; }
    [StringLength(51)]
    public String VNAME { get; set; }
    public Nullable<Int16> EXCEPTION_ { get; set; }
    public Nullable<Int16> MINDAYS { get; set; }
    /// <summary>
    /// MINDAYS, MAXDAYS and PROCUREDAYS are Int16, so each holds at most 32767. An unchecked cast
    /// of 40000 gives -25536 (40000 - 65536).
    /// </summary>
    public Nullable<Int16> MAXDAYS { get; set; }
    public Nullable<Int16> PROCUREDAYS { get; set; }
    public Nullable<Int16> PERIOD { get; set; }
    public Nullable<Double> ORDERCOEF { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    public Nullable<Int32> WFSTATUS { get; set; }
  }

  /// <summary>
  /// Each measurement is a Double with a separate Int32 property of the same stem, such as WIDTH
  /// with WIDTHREF. The two are independent, so setting one never changes the other.
  /// </summary>
  public class LG_001_ITMUNITA
  {
    [Key]
    public Int32 LOGICALREF { get; set; }
    public Nullable<Int32> ITEMREF { get; set; }
    public Nullable<Int16> LINENR { get; set; }
    public Nullable<Int32> UNITLINEREF { get; set; }
    /// <summary>
    /// BARCODE, BARCODE2, BARCODE3 and WBARCODE are each capped at 101 characters, and the class
    /// does not require them to differ from one another.
    /// </summary>
    [StringLength(101)]
    public String BARCODE { get; set; }
    public Nullable<Int16> MTRLCLAS { get; set; }
    public Nullable<Int16> PURCHCLAS { get; set; }
    public Nullable<Int16> SALESCLAS { get; set; }
    public Nullable<Int16> MTRLPRIORITY { get; set; }
    public Nullable<Int16> PURCHPRIORTY { get; set; }
    public Nullable<Int16> SALESPRIORITY { get; set; }
    public Nullable<Double> WIDTH { get; set; }
    public Nullable<Double> LENGTH { get; set; }
    public Nullable<Double> HEIGHT { get; set; }
    /// <summary>
    /// AREA and VOLUME_ are stored values, not computed from the dimensions. A WIDTH of 2 and a
    /// LENGTH of 3 leave AREA at whatever was loaded, not 6.
    /// </summary>
    public Nullable<Double> AREA { get; set; }
    public Nullable<Double> VOLUME_ { get; set; }
    public Nullable<Double> WEIGHT { get; set; }
    public Nullable<Int32> WIDTHREF { get; set; }
    public Nullable<Int32> LENGTHREF { get; set; }
    public Nullable<Int32> HEIGHTREF { get; set; }
    public Nullable<Int32> AREAREF { get; set; }
    public Nullable<Int32> VOLUMEREF { get; set; }
    public Nullable<Int32> WEIGHTREF { get; set; }
    /// <summary>
    /// The gross figures sit beside WEIGHT and VOLUME_ as separate columns with their own ...REF
    /// fields. No relation between net and gross values is enforced here.
    /// </summary>
    public Nullable<Double> GROSSVOLUME { get; set; }
    public Nullable<Double> GROSSWEIGHT { get; set; }
    public Nullable<Int32> GROSSVOLREF { get; set; }
    public Nullable<Int32> GROSSWGHTREF { get; set; }
    public Nullable<Double> CONVFACT1 { get; set; }
    public Nullable<Double> CONVFACT2 { get; set; }
    public Nullable<Int32> EXTACCESSFLAGS { get; set; }
    public Nullable<Int16> SITEID { get; set; }
    public Nullable<Int16> RECSTATUS { get; set; }
    public Nullable<Int32> ORGLOGICREF { get; set; }
    [StringLength(101)]
    public String BARCODE2 { get; set; }
    [StringLength(101)]
    public String BARCODE3 { get; set; }
    [StringLength(101)]
    public String WBARCODE { get; set; }
    public Nullable<Int16> WBARCODESHIFT { get; set; }
    /// <summary>
    /// VARIANTREF is nullable, so rows with and without a variant share this one class.
    /// </summary>
    public Nullable<Int32> VARIANTREF { get; set; }
    [StringLength(51)]
    public String GLOBALID { get; set; }
  }

}
