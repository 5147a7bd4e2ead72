/*
 * Describes one row for Entity Framework using data annotations alone. The row repeats the item
 * columns of LV_001_ITEMS and adds groups prefixed ORFLINE_, ORFICHE_, SHIPINFO_, CAPIWHOUSE_,
 * CAPIDIV_, CAPIDEPT_, CLCARD_, PAYPLANS_, PROJECT_, EMCENTER_ and SLSMAN_. Fourteen properties
 * carry [Key], with [Column(Order)] values 0 to 13, so identity rests on a composite of PERIOD,
 * several string columns, ORFLINE_HALF and ORFLINE_LOGICALREF. Every property binds to a column of
 * its exact name, and most amounts come as INPUT_/OUTPUT_ pairs of nullable doubles.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LV_001_ORDER_ITEMS
    {
			/// <summary>
			/// Key part 0. DatabaseGeneratedOption.None tells the framework the value is not
			/// produced by the database, so it uses whatever value the property holds.
			/// </summary>
			[Key]
			[Column(Order=0)]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int PERIOD {get; set;}
			
			/// <summary>
			/// As in LV_001_ITEMS, the short columns stay outside the key and only the string
			/// columns beside them take part.
			/// </summary>
			public Nullable<short> CLASS_ACTIVE {get; set;}
			
			[Key]
			[Column(Order=1)]
			[StringLength(35)]
			public string CLASS_ACTIVE_ADI {get; set;}
			
			public Nullable<short> CLASS_CARDTYPE {get; set;}
			
			[Key]
			[Column(Order=2)]
			[StringLength(49)]
			public string CLASS_CARDTYPE_TIPI {get; set;}
			
			[StringLength(25)]
			public string CLASS_CODE {get; set;}
			
			[StringLength(51)]
			public string CLASS_NAME {get; set;}
			
			[StringLength(25)]
			public string CLASS_STGRPCODE {get; set;}
			
			[StringLength(25)]
			public string CLASS_PRODUCERCODE {get; set;}
			
			[StringLength(11)]
			public string CLASS_SPECODE {get; set;}
			
			[StringLength(11)]
			public string CLASS_CYPHCODE {get; set;}
			
			public Nullable<short> ITEMS_ACTIVE {get; set;}
			
			[Key]
			[Column(Order=3)]
			[StringLength(35)]
			public string ITEMS_ACTIVE_ADI {get; set;}
			
			public Nullable<short> ITEMS_CARDTYPE {get; set;}
			
			/// <summary>
			/// Key part 4. It matches the position of ITEMS_CARDTYPE_TIPI in LV_001_ITEMS, but
			/// under a different name, so it binds to a different column.
			/// </summary>
			[Key]
			[Column(Order=4)]
			[StringLength(49)]
			public string ITEMS_MALZEME_TIPI {get; set;}
			
			/// <summary>
			/// Unlike in LV_001_ITEMS, ITEMS_CODE is not a key part here. Two rows that differ only
			/// in item code count as the same entity unless another key part differs.
			/// </summary>
			[StringLength(25)]
			public string ITEMS_CODE {get; set;}
			
			[StringLength(51)]
			public string ITEMS_NAME {get; set;}
			
			[StringLength(25)]
			public string ITEMS_STGRPCODE {get; set;}
			
			[StringLength(25)]
			public string ITEMS_PRODUCERCODE {get; set;}
			
			[StringLength(11)]
			public string ITEMS_SPECODE {get; set;}
			
			[StringLength(11)]
			public string ITEMS_CYPHCODE {get; set;}
			
			public Nullable<short> ITEMS_TRACKTYPE {get; set;}
			
			[Key]
			[Column(Order=5)]
			[StringLength(41)]
			public string ITEMS_IZLEME_TURU {get; set;}
			
			[StringLength(25)]
			public string UNITSETF_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETF_NAME {get; set;}
			
			[StringLength(11)]
			public string UNITSETF_SPECODE {get; set;}
			
			[StringLength(11)]
			public string UNITSETF_CYPHCODE {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_NAME {get; set;}
			
			/// <summary>
			/// The unit and measurement columns from here to ITMUNITA_CONVFACT2 mirror LV_001_ITEMS
			/// in name, type and length. Editing one class without the other lets the two mappings
			/// drift apart.
			/// </summary>
			public Nullable<double> ITMUNITA_2_KATSAYI {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_2_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_2_NAME {get; set;}
			
			public Nullable<double> ITMUNITA_3_KATSAYI {get; set;}
			
			[StringLength(11)]
			public string UNITSETL_3_CODE {get; set;}
			
			[StringLength(51)]
			public string UNITSETL_3_NAME {get; set;}
			
			public Nullable<short> ITMUNITA_LINENR {get; set;}
			
			[StringLength(101)]
			public string ITMUNITA_BARCODE {get; set;}
			
			public Nullable<double> ITMUNITA_WIDTH {get; set;}
			
			[StringLength(11)]
			public string WIDTH_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_LENGTH {get; set;}
			
			[StringLength(11)]
			public string LENGTH_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_HEIGHT {get; set;}
			
			[StringLength(11)]
			public string HEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_AREA {get; set;}
			
			[StringLength(11)]
			public string AREA_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_VOLUME_ {get; set;}
			
			[StringLength(11)]
			public string VOLUME_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_GROSSVOLUME {get; set;}
			
			[StringLength(11)]
			public string GROSSVOLUME_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_WEIGHT {get; set;}
			
			[StringLength(11)]
			public string WEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_GROSSWEIGHT {get; set;}
			
			[StringLength(11)]
			public string GROSSWEIGHT_CODE {get; set;}
			
			public Nullable<double> ITMUNITA_CONVFACT1 {get; set;}
			
			public Nullable<double> ITMUNITA_CONVFACT2 {get; set;}
			
			/// <summary>
			/// Key part 13, the last position, even though it is declared before parts 6 to 12.
			/// DatabaseGeneratedOption.None means the framework does not expect the database to
			/// supply this value.
			/// </summary>
			[Key]
			[Column(Order=13)]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public Nullable<int> ORFLINE_LOGICALREF {get; set;}
			
			public Nullable<short> ORFLINE_LINETYPE {get; set;}
			
			/// <summary>
			/// Key part 6, declared after part 13. Position follows the Order value, not where the
			/// property appears in the class.
			/// </summary>
			[Key]
			[Column(Order=6)]
			[StringLength(39)]
			public string ORFLINE_SATIR_TURU {get; set;}
			
			public Nullable<int> ORFLINE_PREVLINEREF {get; set;}
			
			public Nullable<short> ORFLINE_PREVLINENO {get; set;}
			
			public Nullable<short> ORFLINE_TRCODE {get; set;}
			
			/// <summary>
			/// Nullable, so a row with no date reads as null instead of DateTime.MinValue.
			/// </summary>
			public Nullable<System.DateTime> ORFLINE_DATE_ {get; set;}
			
			public Nullable<int> ORFLINE_YEAR {get; set;}
			
			/// <summary>
			/// Key part 7, and a plain int, unlike the nullable ORFLINE_YEAR, ORFLINE_QUARTER and
			/// ORFLINE_MONTH around it. Reading a database null into this property fails.
			/// </summary>
			[Key]
			[Column(Order=7)]
			[DatabaseGenerated(DatabaseGeneratedOption.None)]
			public int ORFLINE_HALF {get; set;}
			
			public Nullable<int> ORFLINE_QUARTER {get; set;}
			
			public Nullable<int> ORFLINE_MONTH {get; set;}
			
			public Nullable<int> ORFLINE_WEEK {get; set;}
			
			public Nullable<int> ORFLINE_DAY {get; set;}
			
			public Nullable<int> ORFLINE_TIME_ {get; set;}
			
			public Nullable<short> ORFLINE_GLOBTRANS {get; set;}
			
			public Nullable<short> ORFLINE_SOURCEINDEX {get; set;}
			
			public Nullable<short> ORFLINE_SOURCECOSTGRP {get; set;}
			
			public Nullable<int> ORFLINE_ORDFICHEREF {get; set;}
			
			public Nullable<short> ORFLINE_LINENO_ {get; set;}
			
			public Nullable<int> ORFLINE_CLIENTREF {get; set;}
			
			[StringLength(17)]
			public string ORFLINE_SPECODE {get; set;}
			
			[StringLength(11)]
			public string ORFLINE_DELVRYCODE {get; set;}
			
			/// <summary>
			/// Quantities, prices, totals and distributed amounts come in INPUT_/OUTPUT_ pairs of
			/// nullable doubles. Each side of a pair is read independently, and a null on either
			/// side stays null rather than 0.
			/// </summary>
			public Nullable<double> ORFLINE_INPUT_AMOUNT {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_AMOUNT {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_PRICE {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_PRICE {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_TOTAL {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_TOTAL {get; set;}
			
			public Nullable<short> ORFLINE_PRCURR {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_PRPRICE {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_PRPRICE {get; set;}
			
			public Nullable<short> ORFLINE_TRCURR {get; set;}
			
			public Nullable<double> ORFLINE_TRRATE {get; set;}
			
			public Nullable<double> ORFLINE_REPORTRATE {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_DISTCOST {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_DISTCOST {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_DISTDISC {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_DISTDISC {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_DISTEXP {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_DISTEXP {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_DISTPROM {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_DISTPROM {get; set;}
			
			public Nullable<double> ORFLINE_DISCPER {get; set;}
			
			[StringLength(251)]
			public string ORFLINE_LINEEXP {get; set;}
			
			public Nullable<int> ORFLINE_UOMREF {get; set;}
			
			public Nullable<int> ORFLINE_USREF {get; set;}
			
			public Nullable<double> ORFLINE_UINFO1 {get; set;}
			
			public Nullable<double> ORFLINE_UINFO2 {get; set;}
			
			public Nullable<short> ORFLINE_VATINC {get; set;}
			
			public Nullable<double> ORFLINE_VAT {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_VATAMNT {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_VATAMNT {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_VATMATRAH {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_VATMATRAH {get; set;}
			
			public Nullable<short> ORFLINE_CANCELLED {get; set;}
			
			public Nullable<double> ORFLINE_INPUT_LINENET {get; set;}
			
			public Nullable<double> ORFLINE_OUTPUT_LINENET {get; set;}
			
			/// <summary>
			/// This short is not a key, but the string column right after it is key part 8.
			/// </summary>
			public Nullable<short> ORFICHE_TRCODE {get; set;}
			
			[Key]
			[Column(Order=8)]
			[StringLength(45)]
			public string ORFICHE_TRCODE_ADI {get; set;}
			
			[StringLength(17)]
			public string ORFICHE_FICHENO {get; set;}
			
			/// <summary>
			/// The ORFICHE_ group repeats date, time and currency fields that also appear in the
			/// ORFLINE_ group. Each binds to its own column, and nothing here keeps the two in
			/// step.
			/// </summary>
			public Nullable<System.DateTime> ORFICHE_DATE_ {get; set;}
			
			public Nullable<int> ORFICHE_TIME_ {get; set;}
			
			[StringLength(33)]
			public string ORFICHE_DOCODE {get; set;}
			
			[StringLength(11)]
			public string ORFICHE_SPECODE {get; set;}
			
			[StringLength(11)]
			public string ORFICHE_CYPHCODE {get; set;}
			
			public Nullable<short> ORFICHE_STATUS {get; set;}
			
			[Key]
			[Column(Order=9)]
			[StringLength(35)]
			public string ORFICHE_STATUS_ADI {get; set;}
			
			/// <summary>
			/// Binds to a column spelled FORFICHE_CLIENTREF. Because no [Column] name is given, the
			/// property name must match that column exactly.
			/// </summary>
			public Nullable<int> FORFICHE_CLIENTREF {get; set;}
			
			public Nullable<int> ORFICHE_RECVREF {get; set;}
			
			/// <summary>
			/// The INPUT_/OUTPUT_ totals, discounts, expenses and VAT in this group are independent
			/// nullable doubles. The class derives none of them from the others.
			/// </summary>
			public Nullable<double> ORFICHE_INPUT_ADDDISCOUNTS {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_ADDDISCOUNTS {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TOTALDISCOUNTS {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TOTALDISCOUNTS {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TOTALDISCOUNTED {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TOTALDISCOUNTED {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_ADDEXPENSES {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_ADDEXPENSES {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TOTALEXPENSES {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TOTALEXPENSES {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TOTALPROMOTIONS {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TOTALPROMOTIONS {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TOTALVAT {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TOTALVAT {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_GROSSTOTAL {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_GROSSTOTAL {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_NETTOTAL {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_NETTOTAL {get; set;}
			
			public Nullable<double> ORFICHE_REPORTRATE {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_REPORTNET {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_REPORTNET {get; set;}
			
			public Nullable<short> ORFICHE_TRCURR {get; set;}
			
			public Nullable<double> ORFICHE_TRRATE {get; set;}
			
			public Nullable<double> ORFICHE_INPUT_TRNET {get; set;}
			
			public Nullable<double> ORFICHE_OUTPUT_TRNET {get; set;}
			
			public Nullable<short> ORFICHE_CANCELLED {get; set;}
			
			/// <summary>
			/// Key part 10. The identifier contains a non-ASCII letter, which C# allows. Because
			/// the column name comes from the property name, the database column must carry the
			/// same spelling.
			/// </summary>
			[Key]
			[Column(Order=10)]
			[StringLength(43)]
			public string ORFICHE_CANCELLED_AÇIKLAMA {get; set;}
			
			[StringLength(25)]
			public string SHIPINFO_CODE {get; set;}
			
			[StringLength(51)]
			public string SHIPINFO_NAME {get; set;}
			
			[StringLength(11)]
			public string SHIPINFO_SPECODE {get; set;}
			
			[StringLength(11)]
			public string SHIPINFO_CYPHCODE {get; set;}
			
			/// <summary>
			/// Warehouse, division and department numbers are nullable shorts paired with names
			/// capped at 51 or 61 characters. None of these take part in the key.
			/// </summary>
			public Nullable<short> CAPIWHOUSE_NR {get; set;}
			
			[StringLength(51)]
			public string CAPIWHOUSE_NAME {get; set;}
			
			public Nullable<short> CAPIDIV_NR {get; set;}
			
			[StringLength(61)]
			public string CAPIDIV_NAME {get; set;}
			
			public Nullable<short> CAPIDEPT_NR {get; set;}
			
			[StringLength(61)]
			public string CAPIDEPT_NAME {get; set;}
			
			[StringLength(17)]
			public string CLCARD_CODE {get; set;}
			
			[StringLength(201)]
			public string CLCARD_DEFINITION_ {get; set;}
			
			[StringLength(11)]
			public string CLCARD_SPECODE {get; set;}
			
			[StringLength(31)]
			public string CLCARD_TAXOFFICE {get; set;}
			
			[StringLength(16)]
			public string CLCARD_TAXNR {get; set;}
			
			[StringLength(11)]
			public string CLCARD_CYPHCODE {get; set;}
			
			[StringLength(21)]
			public string CLCARD_INCHARGE {get; set;}
			
			/// <summary>
			/// Same pattern as the item columns: this short is outside the key, and the string
			/// column after it is key part 11.
			/// </summary>
			public Nullable<short> CLCARD_ACTIVE {get; set;}
			
			[Key]
			[Column(Order=11)]
			[StringLength(35)]
			public string CLCARD_ACTIVE_ADI {get; set;}
			
			[StringLength(21)]
			public string CLCARD_CITY {get; set;}
			
			[StringLength(17)]
			public string CLCARD_TRADINGGRP {get; set;}
			
			public Nullable<short> CLCARD_CARDTYPE {get; set;}
			
			/// <summary>
			/// Key part 12. It is capped at 40 characters, while the other label-style key parts
			/// here are capped at 35 to 49.
			/// </summary>
			[Key]
			[Column(Order=12)]
			[StringLength(40)]
			public string CLCARD_CARDTYPE_ADI {get; set;}
			
			/// <summary>
			/// The payment plan, project, EMCENTER_ and salesman columns through the end of the
			/// class are plain length-capped strings outside the key. Changing them does not change
			/// which entity a row resolves to.
			/// </summary>
			[StringLength(17)]
			public string PAYPLANS_CODE {get; set;}
			
			[StringLength(201)]
			public string PAYPLANS_DEFINITION_ {get; set;}
			
			[StringLength(11)]
			public string PAYPLANS_SPECODE {get; set;}
			
			[StringLength(11)]
			public string PAYPLANS_CYPHCODE {get; set;}
			
			[StringLength(17)]
			public string PROJECT_CODE {get; set;}
			
			[StringLength(51)]
			public string PROJECT_NAME {get; set;}
			
			[StringLength(17)]
			public string EMCENTER_CODE {get; set;}
			
			[StringLength(51)]
			public string EMCENTER_DEFINITION_ {get; set;}
			
			/// <summary>
			/// The 25-character cap here is wider than the 17 used for the other code columns
			/// nearby. Validation and column sizing follow each property's own [StringLength].
			/// </summary>
			[StringLength(25)]
			public string SLSMAN_CODE {get; set;}
			
			[StringLength(51)]
			public string SLSMAN_DEFINITION_ {get; set;}
    }
}
