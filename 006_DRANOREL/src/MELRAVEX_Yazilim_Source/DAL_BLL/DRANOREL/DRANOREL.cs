/*
 * Plain data classes, each made only of public auto-properties, with no constructors, methods or
 * validation. Nothing in them calls anything else: a caller fills the properties and reads them
 * back. Nullable value types let a column carry null. Non-nullable keys and a few other numeric
 * fields fall back to zero when never set. Money and quantity fields mix decimal and double across
 * the classes, and several list-like or numeric-looking values are stored as strings, so
 * conversion and parsing are left to the code that uses them.
 */
using System;
using ZEN_DAL;
using System.Web;
using Newtonsoft.Json;
using System.Data.Entity;
using System.Net.Http;


namespace DRANOREL
{
	//TBL_YS_MESSAGES_PRODUCT
    public class TBL_YS_MESSAGES_PRODUCT
    {
        /// <summary>
        /// Non-nullable, so a fresh instance reads 0 here until it is assigned. It cannot be told
        /// apart from a stored zero.
        /// </summary>
        public int PK_ID { get; set; }
        /// <summary>
        /// A string identifier kept alongside the int PK_ID. Nothing in this class links or checks
        /// the two.
        /// </summary>
        public string Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Price and ListPrice are decimal? while Quantity is double?, and C# has no implicit
        /// conversion between them. A line total needs a cast such as Price * (decimal?)Quantity.
        /// With Price 12.50 and Quantity 2 that gives 25.00. If either side is null the lifted
        /// product is null.
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> ListPrice { get; set; }
        public Nullable<double> Quantity { get; set; }
        /// <summary>
        /// Options and OptionIds are single strings. Any list held inside them is split by callers,
        /// not here.
        /// </summary>
        public string Options { get; set; }
        public string OptionIds { get; set; }
        /// <summary>
        /// These indexes are strings, so an ordinal string sort puts "10" before "9". Numeric
        /// ordering needs parsing first.
        /// </summary>
        public string OrderIndex { get; set; }
        public string ParentIndex { get; set; }
        public string PromoParentIndex { get; set; }
        public string ProductOptionId { get; set; }
        /// <summary>
        /// Nullable, so a product row can exist at the type level with no order reference.
        /// </summary>
        public Nullable<int> YS_ORDER_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        /// <summary>
        /// A bool? cannot sit directly in an if. It has to be tested as OZEL_ALAN_3 == true, where
        /// null counts as not true.
        /// </summary>
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<DateTime> OZEL_ALAN_5 { get; set; }
        /// <summary>
        /// Nothing in this class sets or stamps this date. It stays null unless a caller assigns
        /// it.
        /// </summary>
        public Nullable<DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        /// <summary>
        /// Three states: true, false and null. The tests AKTIF == true and AKTIF != false disagree
        /// for null, so pick the one whose null handling is wanted.
        /// </summary>
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

	//TBL_YS_PARAMETRE
    public class TBL_YS_PARAMETRE
    {
        public int ID { get; set; }
        /// <summary>
        /// Address, user name, password and token are plain strings with no format or emptiness
        /// check. A null here reaches any reader unchanged.
        /// </summary>
        public string SERVIS_ADRESI { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string TOKEN { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        /// <summary>
        /// The OZEL_ALAN_1 to OZEL_ALAN_5 block repeats the same types as in
        /// TBL_YS_MESSAGES_PRODUCT: string, string, bool?, decimal?, DateTime?.
        /// </summary>
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

	//UYGULAMA
    public class Uygulama
    {
        /// <summary>
        /// Non-nullable int, while Vw_DbConfig.UygulamaID is int?. An equality test between them is
        /// lifted, and a null UygulamaID equals no ID.
        /// </summary>
        public int ID { get; set; }
        public string UygulamaAdi { get; set; }
        public string UygulamaKlasor { get; set; }
    }

	//VW_001_KAMPANYA
    public class VW_001_KAMPANYA
    {
        /// <summary>
        /// Non-nullable key, 0 when unset.
        /// </summary>
        public int LOGICALREF { get; set; }
        /// <summary>
        /// A short? flag rather than the bool? AKTIF used elsewhere, so it is compared against
        /// numbers, not true or false.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        /// <summary>
        /// Both bounds are nullable. A lifted test like d &gt;= BEGDATE &amp;&amp; d &lt;= ENDDATE
        /// is false when either bound is null, so a row with no ENDDATE fails that check unless
        /// null is handled explicitly.
        /// </summary>
        public Nullable<DateTime> BEGDATE { get; set; }
        public Nullable<DateTime> ENDDATE { get; set; }
        public string PRIORITYGRP { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> DONTFIXLINES { get; set; }
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public string TRADINGGRP { get; set; }
        public string PAYPLANCODE { get; set; }
        public string PPGROUPCODE { get; set; }
        public string TOWNCODE { get; set; }
        public string DISTRICTCODE { get; set; }
        public string CITYCODE { get; set; }
        public string COUNTRYCODE { get; set; }
        /// <summary>
        /// The VARIABLEDEFS columns are free strings. Nothing here interprets them.
        /// </summary>
        public string VARIABLEDEFS1 { get; set; }
        public string VARIABLEDEFS2 { get; set; }
        public string VARIABLEDEFS3 { get; set; }
        public string VARIABLEDEFS4 { get; set; }
        public string VARIABLEDEFS5 { get; set; }
        /// <summary>
        /// Created and modified stamps each come as one DateTime? plus three separate short?
        /// fields. Nothing in this class combines them into one value.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public string ORGLOGOID { get; set; }
        public string DOCDOCODE { get; set; }
        public string DOCSPECODE { get; set; }
        public string DOCCYPHCODE { get; set; }
        public string CLSPECODE2 { get; set; }
        public string CLSPECODE3 { get; set; }
        public string CLSPECODE4 { get; set; }
        public string CLSPECODE5 { get; set; }
        public string CLCYPHCODE { get; set; }
        public string VARIABLEDEFS21 { get; set; }
        public string VARIABLEDEFS22 { get; set; }
        public string VARIABLEDEFS23 { get; set; }
        public string VARIABLEDEFS24 { get; set; }
        public string VARIABLEDEFS25 { get; set; }
        /// <summary>
        /// short? caps at 32767, and an assignment from a wider int needs a cast.
        /// </summary>
        public Nullable<short> CLAPPLYCOUNT { get; set; }
        /// <summary>
        /// Stored as string, not System.Guid, so no format is enforced. == compares it ordinally
        /// and case-sensitively.
        /// </summary>
        public string GUID { get; set; }
    }

	//VW_001_KAMPANYA_DETAY
    public class VW_001_KAMPANYA_DETAY
    {
        public int LOGICALREF { get; set; }
        /// <summary>
        /// int? while VW_001_KAMPANYA.LOGICALREF is int. If the two are matched, a null CAMPCARDREF
        /// matches no header row.
        /// </summary>
        public Nullable<int> CAMPCARDREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<short> APPLYTYPE { get; set; }
        public string CONDITEMCODE { get; set; }
        /// <summary>
        /// CONDITION and FORMULA are kept as raw text. Nothing here evaluates them.
        /// </summary>
        public string CONDITION { get; set; }
        public string FORMULA { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<short> PROMISCLASS { get; set; }
        public string LINEEXP { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        /// <summary>
        /// These ARR columns are single strings. Splitting them into ids is the caller's job.
        /// </summary>
        public string CONDITEMUNITIDARR { get; set; }
        public string CONDCATIDARR { get; set; }
        /// <summary>
        /// From here to the end, the properties share names and types with the matching
        /// VW_001_KAMPANYA properties. They are listed alphabetically, and the CAPIBLOCK, SITEID
        /// and GUID columns are not repeated.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<DateTime> BEGDATE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string CITYCODE { get; set; }
        public Nullable<short> CLAPPLYCOUNT { get; set; }
        public string CLCYPHCODE { get; set; }
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public string CLSPECODE2 { get; set; }
        public string CLSPECODE3 { get; set; }
        public string CLSPECODE4 { get; set; }
        public string CLSPECODE5 { get; set; }
        public string CODE { get; set; }
        public string COUNTRYCODE { get; set; }
        public string CYPHCODE { get; set; }
        public string DISTRICTCODE { get; set; }
        public string DOCCYPHCODE { get; set; }
        public string DOCDOCODE { get; set; }
        public string DOCSPECODE { get; set; }
        public Nullable<short> DONTFIXLINES { get; set; }
        public Nullable<DateTime> ENDDATE { get; set; }
        public string NAME { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public string PAYPLANCODE { get; set; }
        public string PPGROUPCODE { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public string PRIORITYGRP { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public string TOWNCODE { get; set; }
        public string TRADINGGRP { get; set; }
        public string VARIABLEDEFS1 { get; set; }
        public string VARIABLEDEFS2 { get; set; }
        public string VARIABLEDEFS21 { get; set; }
        public string VARIABLEDEFS22 { get; set; }
        public string VARIABLEDEFS23 { get; set; }
        public string VARIABLEDEFS24 { get; set; }
        public string VARIABLEDEFS25 { get; set; }
        public string VARIABLEDEFS3 { get; set; }
        public string VARIABLEDEFS4 { get; set; }
        public string VARIABLEDEFS5 { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
    }

	//VW_BILDIRIM
    public class VW_BILDIRIM
    {
        public int ID { get; set; }
        public Nullable<short> TUR { get; set; }
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        public Nullable<DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<DateTime> BITIS_TARIHI { get; set; }
        /// <summary>
        /// The three JSON_ARRAY columns hold JSON text as plain strings. Turning them into typed
        /// objects happens outside this class.
        /// </summary>
        public string MODUL_JSON_ARRAY { get; set; }
        public string MMX_CLIENT_JSON_ARRAY { get; set; }
        public string MMX_CLIENT_AUTH_JSON_ARRAY { get; set; }
        /// <summary>
        /// KULLANICILAR and MODULLER are strings, with any inner structure left unparsed.
        /// </summary>
        public string KULLANICILAR { get; set; }
        public string MODULLER { get; set; }
    }

	//VW_BILDIRIM_HAREKET
    public class VW_BILDIRIM_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> BILDIRIM_ID { get; set; }
        /// <summary>
        /// MODUL_ID and TUR_ID are non-nullable and read 0 when unset, whereas BILDIRIM_ID and the
        /// personnel ids can be null.
        /// </summary>
        public int MODUL_ID { get; set; }
        public string MODUL_ADI { get; set; }
        public int TUR_ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> GONDEREN_PERSONEL_ID { get; set; }
        public string GONDEREN_PERSONEL { get; set; }
        public string ALAN_PERSONEL { get; set; }
        public string ICERIK { get; set; }
        public string BASLIK { get; set; }
        public string ADI { get; set; }
        public Nullable<DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<short> DURUMU { get; set; }
    }

	//VW_BOLGE
    public class VW_BOLGE
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        /// <summary>
        /// int?. Sorting with OrderBy uses the default nullable comparer, which puts null rows
        /// before every number.
        /// </summary>
        public Nullable<int> SIRA { get; set; }
        /// <summary>
        /// These three are strings, not numbers, so any arithmetic or percentage use needs parsing.
        /// An empty or null value must be handled first.
        /// </summary>
        public string MASA_SAYISI { get; set; }
        public string DOLU_MASA_SAYISI { get; set; }
        public string YUZDE_ORANI { get; set; }
    }

	//VW_BOMLINE
    public class VW_BOMLINE
    {
        /// <summary>
        /// Non-nullable key, 0 when unset.
        /// </summary>
        public int LOGICALREF { get; set; }
        public Nullable<int> BOMREVREF { get; set; }
        public string NAME { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> OUTITEMREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 are all double?. Arithmetic on them yields null if any operand is null.
        /// </summary>
        public Nullable<double> UINFO1 { get; set; }
        public Nullable<double> UINFO2 { get; set; }
        public Nullable<double> UINFO3 { get; set; }
        public Nullable<double> UINFO4 { get; set; }
        public Nullable<double> UINFO5 { get; set; }
        public Nullable<double> UINFO6 { get; set; }
        public Nullable<double> UINFO7 { get; set; }
        public Nullable<double> UINFO8 { get; set; }
        /// <summary>
        /// AMOUNT is double? while BIRIM_FIYAT is decimal?. For AMOUNT 0.5 and BIRIM_FIYAT 40,
        /// BIRIM_FIYAT * (decimal?)AMOUNT is 20. The explicit double-to-decimal cast throws
        /// OverflowException for NaN, infinity or out-of-range values.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> SCRAPFACT { get; set; }
        public Nullable<short> SCRAPCALC { get; set; }
        public Nullable<short> SCALABLE { get; set; }
        public Nullable<short> ALTITEMUSE { get; set; }
        public Nullable<short> TEMPINUSE { get; set; }
        public Nullable<int> NEXTLEVELBOMREF { get; set; }
        public string SPECODE { get; set; }
        public string BOMLINEEXP { get; set; }
        public Nullable<short> INVENNO { get; set; }
        public Nullable<short> ENGINEERING { get; set; }
        public Nullable<short> PRODUCTION { get; set; }
        public Nullable<short> COST { get; set; }
        public Nullable<double> COSTRATE { get; set; }
        public string FORMULA { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> BOMMASTERREF { get; set; }
        public Nullable<short> LINECLSTYPE { get; set; }
        public Nullable<short> DETLINE { get; set; }
        public Nullable<int> PREVLINEREF { get; set; }
        public Nullable<int> ROUTLINEREF { get; set; }
        public Nullable<int> OPERATIONREF { get; set; }
        public Nullable<int> FORMULAITEMREF { get; set; }
        public Nullable<int> NEXTLEVREVREF { get; set; }
        public Nullable<short> EFFECTOPTIME { get; set; }
        public Nullable<int> DREF { get; set; }
        public Nullable<short> BYDEFAULTEXISTS { get; set; }
        public Nullable<double> GROSSUINFO1 { get; set; }
        public Nullable<double> GROSSUINFO2 { get; set; }
        public Nullable<short> USESTDCOST { get; set; }
        public Nullable<short> OVERLAPWITH { get; set; }
        public Nullable<short> OVERLAPMETHOD { get; set; }
        public Nullable<short> OVERLAPTYPE { get; set; }
        public Nullable<double> OVERLAPVALUE { get; set; }
        public Nullable<short> OVERLAPUNIT { get; set; }
        /// <summary>
        /// These two are short? values, not bool?, so they are compared as numbers.
        /// </summary>
        public Nullable<short> GORULEBILIR { get; set; }
        public Nullable<short> SECILEBILIR { get; set; }
        public Nullable<int> MAINPRODREF { get; set; }
        /// <summary>
        /// The descriptive and code columns from here down are strings taken as given. None is
        /// checked against another.
        /// </summary>
        public string SATIR_TURU { get; set; }
        public string ANA_URUN_ADI { get; set; }
        public string ANA_URUN_ERP_ID { get; set; }
        public string ANA_URUN_KODU { get; set; }
        public string GIREN_URUN_ADI { get; set; }
        public string GIREN_URUN_KODU { get; set; }
        public string CIKAN_URUN_ADI { get; set; }
        public string BIRIM_ADI { get; set; }
        /// <summary>
        /// Both unit ids are int?. A null one matches no unit key in a lifted comparison.
        /// </summary>
        public Nullable<int> BIRIM_SET_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        public string URUN_BRIM_ERP_ID { get; set; }
        public string URUN_ERP_ID { get; set; }
        /// <summary>
        /// Non-nullable double, unlike the nullable BIRIM_FIYAT above. A missing purchase price
        /// reads 0.0 and looks the same as a real zero.
        /// </summary>
        public double SON_SATINALMA_FIYATI { get; set; }
    }

	//VW_CAGRI_GECMISI
    public class VW_CAGRI_GECMISI
    {
        public int ID { get; set; }
        public string ARAYAN_NO { get; set; }
        public Nullable<DateTime> TARIH { get; set; }
        /// <summary>
        /// bool? with three states. An unanswered flag and an unknown one differ only as false
        /// versus null.
        /// </summary>
        public Nullable<bool> CEVAPLANDI { get; set; }
        public string HAT_NO { get; set; }
        /// <summary>
        /// CG_AKTIF and CID_AKTIF are separate flags. Nothing here ties one to the other.
        /// </summary>
        public Nullable<bool> CG_AKTIF { get; set; }
        /// <summary>
        /// CK_ID and CID_ID are non-nullable ints, 0 when unset.
        /// </summary>
        public int CK_ID { get; set; }
        public string UNVAN { get; set; }
        public string ADRES { get; set; }
        public string TELEFON { get; set; }
        public string TELEFON2 { get; set; }
        public Nullable<short> CARI_TIP { get; set; }
        public string TARIF { get; set; }
        public int CID_ID { get; set; }
        public string ADI { get; set; }
        public string DEVICE_ID { get; set; }
        /// <summary>
        /// short? line count. A null count compared with &gt; or &lt; is always false.
        /// </summary>
        public Nullable<short> HAT_SAYISI { get; set; }
        public Nullable<bool> CID_AKTIF { get; set; }
        public string CEVAPLAYAN_KULLANICI_ADI { get; set; }
    }

	//VW_CARIHAREKET
    public class VW_CARIHAREKET
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<int> KAYNAK_CARI_REF { get; set; }
        /// <summary>
        /// decimal?. Summing with LINQ's Sum over decimal? skips nulls and returns 0 for an empty
        /// set, so the values 10, null and 5 total 15.
        /// </summary>
        public Nullable<decimal> TUTAR { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<short> ISLEM_TURU_ID { get; set; }
        /// <summary>
        /// A short? code rather than a bool or enum, so its meaning lives in the code that reads
        /// it.
        /// </summary>
        public Nullable<short> GIRIS_CIKIS { get; set; }
        public Nullable<DateTime> TARIH { get; set; }
        public string ACIKLAMA { get; set; }
        public string CARI_UNVAN { get; set; }
        public string E_POSTA { get; set; }
        public Nullable<short> CARI_TIP { get; set; }
        public string CARI_TUR_ADI { get; set; }
        public string ISLEM_TIP_ADI { get; set; }
        public string ODEME_TIP_ADI { get; set; }
        public string KAYNAK_CARI_UNVAN { get; set; }
        public string ISLEM_YAPAN_KULLANICI_ADI_SOYADI { get; set; }
    }

	//VW_CARIKART
    public class VW_CARIKART
    {
        public int ID { get; set; }
        /// <summary>
        /// BORC, ALACAK and BAKIYE are decimal? while the ERP_ columns are double?. Comparing
        /// BAKIYE with ERP_BAKIYE needs a cast. Double sums such as 0.1 + 0.2 do not equal 0.3
        /// exactly, so exact equality across the two types can fail.
        /// </summary>
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public Nullable<decimal> BAKIYE { get; set; }
        public Nullable<double> ERP_BORC { get; set; }
        public Nullable<double> ERP_ALACAK { get; set; }
        public Nullable<double> ERP_BAKIYE { get; set; }
        public Nullable<short> CARI_TIP { get; set; }
        /// <summary>
        /// These external ids are strings. Nothing here checks that they are present or unique.
        /// </summary>
        public string YS_COSTUMER_ID { get; set; }
        public string GY_COSTUMER_ID { get; set; }
        public string ERP_ID { get; set; }
        public string CARI_KOD { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI_KISI { get; set; }
        public string ADRES { get; set; }
        /// <summary>
        /// byte?, so values run 0 to 255 or null.
        /// </summary>
        public Nullable<byte> VIP_UYELIK { get; set; }
        public string TELEFON { get; set; }
        public string TELEFON2 { get; set; }
        public string TC_KIMLIK_NO { get; set; }
        public string VERGI_NO { get; set; }
        public string VERGI_DAIRESI { get; set; }
        public string E_POSTA { get; set; }
        /// <summary>
        /// LAT and LNG are independent double?. One can be null while the other is set.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        /// <summary>
        /// decimal?. A lifted comparison such as BAKIYE &gt; LIMIT is false when LIMIT is null.
        /// </summary>
        public Nullable<decimal> LIMIT { get; set; }
        public Nullable<bool> AKTIF { get; set; }
    }

	//VW_CARIKART_BILDIRIM
    public class VW_CARIKART_BILDIRIM
    {
        /// <summary>
        /// Mostly repeats VW_CARIKART, but has CARI_TIP_ID and CARI_TIP_ADI in place of CARI_TIP,
        /// has no ADRES, and adds the order summary columns below.
        /// </summary>
        public int ID { get; set; }
        public Nullable<decimal> BORC { get; set; }
        public Nullable<decimal> ALACAK { get; set; }
        public Nullable<decimal> BAKIYE { get; set; }
        public Nullable<double> ERP_BORC { get; set; }
        public Nullable<double> ERP_ALACAK { get; set; }
        public Nullable<double> ERP_BAKIYE { get; set; }
        public Nullable<short> CARI_TIP_ID { get; set; }
        public string CARI_TIP_ADI { get; set; }
        public string YS_COSTUMER_ID { get; set; }
        public string GY_COSTUMER_ID { get; set; }
        public string ERP_ID { get; set; }
        public string CARI_KOD { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI_KISI { get; set; }
        public Nullable<byte> VIP_UYELIK { get; set; }
        public string TELEFON { get; set; }
        public string TELEFON2 { get; set; }
        public string TC_KIMLIK_NO { get; set; }
        public string VERGI_NO { get; set; }
        public string VERGI_DAIRESI { get; set; }
        public string E_POSTA { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<decimal> LIMIT { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string SON_SIPARIS_TURU { get; set; }
        /// <summary>
        /// Order counts are int? and order totals decimal?, one pair per group. Adding counts
        /// across groups gives null if any one is null.
        /// </summary>
        public Nullable<int> TOPLAM_SIPARIS_SAYISI { get; set; }
        public Nullable<int> TOPLAM_PS_SIPARIS_SAYISI { get; set; }
        public Nullable<int> TOPLAM_YS_SIPARIS_SAYISI { get; set; }
        public Nullable<int> TOPLAM_GY_SIPARIS_SAYISI { get; set; }
        public Nullable<int> TOPLAM_NP_SIPARIS_SAYISI { get; set; }
        public Nullable<decimal> GENEL_SIPARIS_TUTARI { get; set; }
        public Nullable<decimal> GENEL_PS_SIPARIS_TUTARI { get; set; }
        public Nullable<decimal> GENEL_YS_SIPARIS_TUTARI { get; set; }
        public Nullable<decimal> GENEL_GY_SIPARIS_TUTARI { get; set; }
        public Nullable<decimal> GENEL_NP_SIPARIS_TUTARI { get; set; }
        public Nullable<DateTime> SON_SIPARIS_TARIHI { get; set; }
        /// <summary>
        /// int?. A customer with no orders would carry null here, not 0.
        /// </summary>
        public Nullable<int> SON_SIPARIS_GECEN_GUN { get; set; }
        public Nullable<decimal> SON_SIPARIS_TUTARI { get; set; }
        /// <summary>
        /// The same idea is held twice, as byte? SON_SIPARIS_TIP and as string SON_SIPARIS_TURU.
        /// Nothing here keeps them in step.
        /// </summary>
        public Nullable<byte> SON_SIPARIS_TIP { get; set; }
    }

	//VW_CARI_PUAN
    public class VW_CARI_PUAN
    {
        public int ID { get; set; }
        public Nullable<int> PUAN_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<DateTime> BASLANGIC { get; set; }
        public Nullable<DateTime> BITIS { get; set; }
        /// <summary>
        /// double?, while PUAN_BIRIM_FIYAT is decimal?. A value such as PUAN * unit price needs an
        /// explicit cast on one side.
        /// </summary>
        public Nullable<double> PUAN { get; set; }
        public string UNVAN { get; set; }
        public string PUAN_ADI { get; set; }
        public Nullable<decimal> PUAN_BIRIM_FIYAT { get; set; }
        public Nullable<int> PUAN_DOVIZ_CINSI { get; set; }
        public Nullable<double> PUAN_BAZLI_GUNLUK_KULLANIM_LIMITI { get; set; }
        /// <summary>
        /// These ARR columns are single strings. Matching a category or unit against them needs
        /// splitting first.
        /// </summary>
        public string PUAN_KATEGORI_ID_ARR { get; set; }
        public string PUAN_URUN_BIRIM_ID_ARR { get; set; }
        /// <summary>
        /// HARCANAN_PUAN is non-nullable and reads 0 when unset, but KALAN_PUAN next to it is
        /// double? and can be null.
        /// </summary>
        public double HARCANAN_PUAN { get; set; }
        public Nullable<double> KALAN_PUAN { get; set; }
    }

	//VW_COKSATILANLAR
    public class VW_COKSATILANLAR
    {
        public int ID { get; set; }
        public string ERP_ID { get; set; }
        public Nullable<byte> URUN_TIP { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_KODU { get; set; }
        public string URUN_ANA_BARKOD { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public Nullable<int> URUN_SIRA { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<bool> SECENEKLI_URUN { get; set; }
        public string RESIM { get; set; }
        public Nullable<bool> PLU { get; set; }
        public Nullable<int> OZELLIK_ID { get; set; }
        public Nullable<bool> SERVIS_AKTIF { get; set; }
        public Nullable<bool> SELF_SERVIS_AKTIF { get; set; }
        public Nullable<bool> PAKET_SERVIS_AKTIF { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string KATEGORI_ADI { get; set; }
        /// <summary>
        /// CIKIS and GIRIS are double?. With GIRIS 100 and CIKIS 40, GIRIS - CIKIS is 60. If CIKIS
        /// is null the difference is null, not 100.
        /// </summary>
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        /// <summary>
        /// A string price, unlike the decimal price fields elsewhere, so numeric use needs parsing.
        /// </summary>
        public string URUN_FIYAT { get; set; }
    }

	//VW_DbConfig
    public class Vw_DbConfig
    {
        public int ID { get; set; }
        public string Kullanici { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Login and database credentials are plain strings. Nothing in this class assembles them
        /// into a connection string or validates them.
        /// </summary>
        public string Password { get; set; }
        public string DbUser { get; set; }
        public string DbPass { get; set; }
        public string ProviderName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string Metadata { get; set; }
        /// <summary>
        /// int? app id. See Uygulama.ID for the null comparison rule.
        /// </summary>
        public Nullable<int> UygulamaID { get; set; }
        public string ServisAdres { get; set; }
        public string UygulamaAdi { get; set; }
        public string UygulamaKlasor { get; set; }
    }

	//VW_DINAMIK_SAYFA
    public class VW_DINAMIK_SAYFA
    {
        public int ID { get; set; }
        /// <summary>
        /// int?. A null PARENT_ID gives a top-level page; any tree is built by the caller.
        /// </summary>
        public Nullable<int> PARENT_ID { get; set; }
        public string SAYFA_ADI { get; set; }
        public string ICON { get; set; }
        public string SAYFA_CLASS { get; set; }
        public string CODE { get; set; }
        public Nullable<int> SAYFA_TIP { get; set; }
        public Nullable<int> SAYFA_KONUM { get; set; }
        /// <summary>
        /// Non-nullable int, unlike the other numeric columns here, so an unset value reads 0.
        /// </summary>
        public int SISTEM_SAYFASI { get; set; }
    }
}
