/*
 * Declares plain data classes, one per result shape, each holding only auto-implemented properties
 * with public getters and setters and no constructors, methods, attributes or validation. The
 * types share no state and need no call order. Most columns are Nullable, so a missing value stays
 * distinct from zero, while LOGICALREF, wherever it appears, is a plain int that reads 0 when
 * never set. Several classes repeat the same column groups, so a change to one shape does not
 * carry over to its look-alikes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Entities
{
    /// <summary>
    /// Item columns and unit-line columns sit side by side on one flat object with no nested
    /// collection, so per-unit values such as UNIT_BARCODE, LINENR and UNITLINE_CODE describe at
    /// most one unit line per instance. It differs from SP_001_01_ONLINE_ITEMS_Result by carrying
    /// MARKA and lacking CANCONFIGURE, CHARSETREF, VARIANT_CODE and VARIANT_NAME.
    /// </summary>
    public class SP_001_01_M120_ONLINE_ITEMS_Result
    {
        /// <summary>
        /// Non-nullable key; an instance built in code without setting it reports 0, not null.
        /// </summary>
        public int LOGICALREF { get; set; }
        public Nullable<short> SK_ACTIVE { get; set; }
        public Nullable<short> SK_CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }
        public string NAME3 { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public string STGRPCODE { get; set; }
        public string SPECODE { get; set; }
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        public string MARKA { get; set; }
        /// <summary>
        /// Held as a binary double rather than decimal, so a value such as 0.1 is stored
        /// approximately and exact equality comparisons can fail.
        /// </summary>
        public Nullable<double> VAT { get; set; }
        public Nullable<int> SK_PAYMENTREF { get; set; }
        /// <summary>
        /// KALAN, CIKIS and GIRIS are independent properties; nothing in this class recomputes one
        /// when another is set.
        /// </summary>
        public Nullable<double> KALAN { get; set; }
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> HIZLI_MIKTAR { get; set; }
        public string RESIM { get; set; }
        public string RESIM_URL { get; set; }
        public string B2CCODE { get; set; }
        public Nullable<int> ITEMUNIT_LOGICALREF { get; set; }
        /// <summary>
        /// Both factors are nullable doubles with no check for zero, so any division between them
        /// must handle 0 and null itself.
        /// </summary>
        public Nullable<double> ITEMUNIT_CONVFACT1 { get; set; }
        public Nullable<double> ITEMUNIT_CONVFACT2 { get; set; }
        /// <summary>
        /// Barcodes get three fixed slots plus UNIT_BARCODE further down, so a fourth barcode has
        /// no property to go in.
        /// </summary>
        public string SK_UNIT_BARCODE1 { get; set; }
        public string SK_UNIT_BARCODE2 { get; set; }
        public string SK_UNIT_BARCODE3 { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public Nullable<int> UB_LOGIC_REF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public string UNIT_BARCODE { get; set; }
        public string UNITLINE_CODE { get; set; }
        public string UNITLINE_NAME { get; set; }
        public Nullable<short> MAINUNIT { get; set; }
        /// <summary>
        /// Typed as one string rather than a number or collection, so any structure inside it has
        /// to be parsed by whoever reads it.
        /// </summary>
        public string STOK_FIYATLARI { get; set; }

    }

    /// <summary>
    /// Same item-plus-unit-line layout as SP_001_01_M120_ONLINE_ITEMS_Result, but with
    /// CANCONFIGURE, CHARSETREF and the variant code and name added and MARKA left out, so the two
    /// types are not interchangeable.
    /// </summary>
    public class SP_001_01_ONLINE_ITEMS_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<short> SK_ACTIVE { get; set; }
        public Nullable<short> SK_CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }
        public string NAME3 { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public string STGRPCODE { get; set; }
        public string SPECODE { get; set; }
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        public Nullable<double> VAT { get; set; }
        public Nullable<int> SK_PAYMENTREF { get; set; }
        public Nullable<short> CANCONFIGURE { get; set; }
        public Nullable<int> CHARSETREF { get; set; }
        public Nullable<double> KALAN { get; set; }
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> HIZLI_MIKTAR { get; set; }
        public string RESIM { get; set; }
        public string RESIM_URL { get; set; }
        public string B2CCODE { get; set; }
        public Nullable<int> ITEMUNIT_LOGICALREF { get; set; }
        public Nullable<double> ITEMUNIT_CONVFACT1 { get; set; }
        public Nullable<double> ITEMUNIT_CONVFACT2 { get; set; }
        public string SK_UNIT_BARCODE1 { get; set; }
        public string SK_UNIT_BARCODE2 { get; set; }
        public string SK_UNIT_BARCODE3 { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public Nullable<int> UB_LOGIC_REF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        /// <summary>
        /// Stored beside VARIANTREF with nothing keeping them consistent; a row can carry a
        /// reference with null text or the reverse.
        /// </summary>
        public string VARIANT_CODE { get; set; }
        public string VARIANT_NAME { get; set; }
        public Nullable<short> LINENR { get; set; }
        public string UNIT_BARCODE { get; set; }
        public string UNITLINE_CODE { get; set; }
        public string UNITLINE_NAME { get; set; }
        public Nullable<short> MAINUNIT { get; set; }
        public string STOK_FIYATLARI { get; set; }

    }

    /// <summary>
    /// Four-column shape in which LOGICALREF is the only non-nullable member and CODE and NAME the
    /// only text.
    /// </summary>
    public class SP_001_LG_UNITSETF_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }

    }

    /// <summary>
    /// Each measure comes as a nullable double plus a nullable int column of matching name
    /// (AREA/AREAREF, HEIGHT/HEIGHTREF, LENGTH/LENGTHREF, VOLUME_/VOLUMEREF, WEIGHT/WEIGHTREF,
    /// WIDTH/WIDTHREF); the pairs are separate properties, so setting one leaves the other
    /// unchanged.
    /// </summary>
    public class SP_001_LG_UNITSETL_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<double> AREA { get; set; }
        public Nullable<int> AREAREF { get; set; }
        public string CODE { get; set; }
        public Nullable<double> CONVFACT1 { get; set; }
        public Nullable<double> CONVFACT2 { get; set; }
        public Nullable<short> DIVUNIT { get; set; }
        public string GLOBALCODE { get; set; }
        public Nullable<double> HEIGHT { get; set; }
        public Nullable<int> HEIGHTREF { get; set; }
        public Nullable<double> LENGTH { get; set; }
        public Nullable<int> LENGTHREF { get; set; }
        public Nullable<short> MAINUNIT { get; set; }
        public string MEASURECODE { get; set; }
        public string NAME { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        /// <summary>
        /// The trailing underscore is part of the property name, and any code referring to it by
        /// name must use it exactly.
        /// </summary>
        public Nullable<double> VOLUME_ { get; set; }
        public Nullable<int> VOLUMEREF { get; set; }
        public Nullable<double> WEIGHT { get; set; }
        public Nullable<int> WEIGHTREF { get; set; }
        public Nullable<double> WIDTH { get; set; }
        public Nullable<int> WIDTHREF { get; set; }

    }

    /// <summary>
    /// Links ITEMREF, CHARCODEREF and CHARVALREF as plain nullable ints; no type here enforces that
    /// they point at existing rows.
    /// </summary>
    public class SP_LG_CHARASGN_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> CHARCODEREF { get; set; }
        public Nullable<int> CHARVALREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> MATRIXLOC { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        
    }

    /// <summary>
    /// Status-like columns APPROVED, ACTIVE, TEXTINC and RECSTATUS are nullable shorts, so each can
    /// be null as well as any numeric value.
    /// </summary>
    public class SP_LG_CHARCODE_Result
    {
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public string GUID { get; set; }
        public string NAME2 { get; set; }

    }

    /// <summary>
    /// CHARCODEREF ties a value row to a code row only by number; nothing in this class checks the
    /// match.
    /// </summary>
    public class SP_LG_CHARVAL_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CHARCODEREF { get; set; }
        public Nullable<int> VALNO { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string NAME2 { get; set; }

    }

    /// <summary>
    /// Compared with SP_LG_CHARASGN_Result it adds VARIANTREF, SITEID and RECSTATUS and drops
    /// MATRIXLOC and PRIORITY.
    /// </summary>
    public class SP_LG_VARIANT_CHARASGN_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> CHARCODEREF { get; set; }
        public Nullable<int> CHARVALREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }

    }

    /// <summary>
    /// Largest shape in the file, mixing text columns, nullable short flags, a nullable DateTime
    /// and three nullable double quantities.
    /// </summary>
    public class SP_LG_VARIANT_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public Nullable<int> QCCSETREF { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// Holds only a DateTime; unlike SP_LG_MARKS_Result there are no separate hour, minute or
        /// second columns here.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> USEDINPERIODS { get; set; }
        public string ORGLOGOID { get; set; }
        public Nullable<short> CREATEDIN { get; set; }
        public string GUID { get; set; }
        public string NAME2 { get; set; }
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        public string STGRPCODE { get; set; }
        public string PRODUCERCODE { get; set; }
        public Nullable<short> IMAGEINC { get; set; }
        public string GTIPCODE { get; set; }
        /// <summary>
        /// Both tolerances and AMOUNT are nullable doubles with no range check, so negative or very
        /// large values pass through unchanged.
        /// </summary>
        public Nullable<double> PORDAMNTTOLERANCE { get; set; }
        public Nullable<double> SORDAMNTTOLERANCE { get; set; }
        public Nullable<double> AMOUNT { get; set; }

    }

    /// <summary>
    /// Creation and modification each come as a nullable DateTime plus separate hour, minute and
    /// second shorts.
    /// </summary>
    public class SP_LG_MARKS_Result
    {
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string DESCR { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        /// <summary>
        /// The time parts are independent nullable shorts; nothing here combines them with the
        /// date, and any of them may be null while the date is set.
        /// </summary>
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
    /// Carries both ITEMREF and VARIANTREF as nullable ints, so a row can reference an item with or
    /// without a variant.
    /// </summary>
    public class SP_LG_SERILOTN_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<short> SLTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Nullable<short> STATE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public string ORGLOGOID { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public string GROUPLOTNO { get; set; }

    }

    /// <summary>
    /// Amounts come in two sets, DEBIT/CREDIT and DEBIT_CUR/CREDIT_CUR, with TRCURR as a nullable
    /// short alongside.
    /// </summary>
    public class SP_CLEKSTRE_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public string TRANNO { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public string LINEEXP { get; set; }
        public Nullable<short> MODULENR { get; set; }
        /// <summary>
        /// FTIME is a nullable int separate from DATE_, so the two are read and set independently.
        /// </summary>
        public Nullable<int> FTIME { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public string CYPHCODE { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> DEBIT_CUR { get; set; }
        public Nullable<double> CREDIT_CUR { get; set; }
        public string DOCODE { get; set; }
       
        /// <summary>
        /// BAKIYE and DOVIZLI_BAKIYE are stored values like the rest; nothing in this class derives
        /// them from DEBIT and CREDIT, so they hold whatever was assigned.
        /// </summary>
        public Nullable<double> BAKIYE { get; set; }
        public Nullable<double> DOVIZLI_BAKIYE { get; set; }
        public string ISLEM_ADI { get; set; }
        public string ISLEM_ADI_KISA { get; set; }

        
    }

    /// <summary>
    /// Has no LOGICALREF and every property is nullable, so no single member identifies an
    /// instance; CARDREF with YEAR_, MONTH_ and BRANCH are the only candidates to group by.
    /// </summary>
    public class SP_CLTOTFIL_Result
    {

        public Nullable<int> CARDREF { get; set; }
        /// <summary>
        /// MONTH_ is an int while YEAR_ is a short, so code combining them must handle the
        /// different types.
        /// </summary>
        public Nullable<int> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> DEBIT_RC { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<double> CREDIT_RC { get; set; }
        /// <summary>
        /// The only long in the file, giving this count a wider range than the int columns.
        /// </summary>
        public Nullable<long> TRN_CNT_BIG { get; set; }
        public string CLSPECODE2 { get; set; }
    }

    /// <summary>
    /// Carries three amount columns, KALAN_TUTAR, TOPLAM_FATURA_TUTARI and TOPLAM_ODENEN_TUTAR, as
    /// independent nullable doubles with no rule relating them.
    /// </summary>
    public class SP_KAPANMAYAN_FATURALAR_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> MODULENR { get; set; }
        /// <summary>
        /// A nullable short, so it can hold any short value or null rather than just two states.
        /// </summary>
        public Nullable<short> SIGN { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<double> KALAN_TUTAR { get; set; }
        public Nullable<System.DateTime> PROCDATE { get; set; }

        /// <summary>
        /// DEFINITION_ keeps its trailing underscore as part of the name.
        /// </summary>
        public string DEFINITION_ { get; set; }
        public string FICHENO { get; set; }
        public Nullable<double> TOPLAM_FATURA_TUTARI { get; set; }
        public Nullable<double> TOPLAM_ODENEN_TUTAR { get; set; }
    }

}    
