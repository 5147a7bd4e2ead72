/*
 * Declares plain data classes that only hold values: each has public auto-properties with getters
 * and setters, and no constructors, methods, validation or attributes. Every class begins with an
 * ID property, int in all of them except TBL_BOLUM_TIP where it is byte, then its own columns, and
 * ends with the same shared block running from OZEL_ALAN_1 to RF_ID. Links between classes are
 * kept as nullable integer ids, not object references, so any joining or lookup happens in code
 * that reads these objects. Almost every property is nullable or a reference type, so a new object
 * holds null everywhere except ID, which starts at 0.
 */
using System;

namespace DRANOREL
{
    public class TBL_BOLGE
    {
        /// <summary>
        /// ID is the one non-nullable member here, so a freshly created object reports 0 until
        /// something assigns it; nothing in this class sets it.
        /// </summary>
        public int ID { get; set; }
        public string ADI { get; set; }
        public string KODU { get; set; }
        /// <summary>
        /// SIRA is int?, so sorting by it must place rows that have no value; with the default
        /// comparer for int?, null sorts before every number.
        /// </summary>
        public int? SIRA { get; set; }
        public int? MENU_ID { get; set; }
        /// <summary>
        /// From here to RF_ID the block repeats in every class of this file with the same names and
        /// types in the same order. Six classes add UYELIK_BASLANGIC_TARIHI and UYELIK_BITIS_TARIHI
        /// just before T_ISLEM_TARIHI. Each copy is separate, so a change meant for all classes
        /// must be made in each one.
        /// </summary>
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        /// <summary>
        /// DateTime? values here keep whatever Kind the setting code gives them; nothing in these
        /// classes converts between local and UTC time.
        /// </summary>
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        /// <summary>
        /// AKTIF has three states: true, false and null. A test such as AKTIF == true treats null
        /// like false, and reading AKTIF.Value on a null throws InvalidOperationException.
        /// </summary>
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_BOLUM
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        /// <summary>
        /// Only the number is stored; nothing here checks that it matches an existing row.
        /// </summary>
        public int? YAZICI_ID { get; set; }
        /// <summary>
        /// TIP_ID is byte?, the same underlying type as TBL_BOLUM_TIP.ID, so a value from one fits
        /// the other with no cast; it holds 0 to 255 or null.
        /// </summary>
        public byte? TIP_ID { get; set; }
        /// <summary>
        /// Unlike the integer ids around it, this id is a string, so it is compared as text.
        /// </summary>
        public string ERP_DEPO_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_BOLUM_TIP
    {
        /// <summary>
        /// This is the only class whose ID is byte, so it can hold at most 256 distinct values, 0
        /// to 255. Assigning from an int needs an explicit cast, and in an unchecked context the
        /// value wraps: (byte)300 gives 44.
        /// </summary>
        public byte ID { get; set; }
        public string ADI { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CAGRI_GECMISI
    {
        public int ID { get; set; }
        /// <summary>
        /// CALLERID_ID is int?, the same type as TBL_CALLERID.ID once it has a value; no reference
        /// object is kept.
        /// </summary>
        public int? CALLERID_ID { get; set; }
        public string HAT_NO { get; set; }
        /// <summary>
        /// Stored as text, so leading zeros and symbols stay exactly as written, and matching it
        /// against another number is a string comparison.
        /// </summary>
        public string ARAYAN_NO { get; set; }
        public int? ARAYAN_CARI_ID { get; set; }
        public DateTime? TARIH { get; set; }
        /// <summary>
        /// Null here is distinct from false, so counting answered and unanswered rows as the two
        /// sides of CEVAPLANDI == true skips the null rows from both.
        /// </summary>
        public bool? CEVAPLANDI { get; set; }
        public int? CEVAPLAYAN_KULLANICI_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CALLERID
    {
        public int ID { get; set; }
        public string DEVICE_ID { get; set; }
        public string ADI { get; set; }
        public string URETICI_FIRMA { get; set; }
        /// <summary>
        /// Address and port are kept as a raw string and a plain int?; nothing here parses the
        /// string or checks the number's range.
        /// </summary>
        public string IP_ADDRESS { get; set; }
        public int? PORT { get; set; }
        /// <summary>
        /// HAT_SAYISI is short?, so it holds at most 32767.
        /// </summary>
        public short? HAT_SAYISI { get; set; }
        public byte? TUR_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CARI_HAREKET
    {
        public int ID { get; set; }
        public int? CARIKART_ID { get; set; }
        public int? KAYNAK_REF { get; set; }
        public int? KAYNAK_CARI_REF { get; set; }
        /// <summary>
        /// TUTAR is decimal? while several amounts in other classes are double?; C# does not
        /// convert between decimal and double implicitly, so arithmetic mixing them needs an
        /// explicit cast.
        /// </summary>
        public decimal? TUTAR { get; set; }
        public int? ODEME_TIP_ID { get; set; }
        public int? ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public short? ISLEM_TURU_ID { get; set; }
        /// <summary>
        /// GIRIS_CIKIS is a bare short? with no enum attached, so the meaning of each value is set
        /// by the code that reads it.
        /// </summary>
        public short? GIRIS_CIKIS { get; set; }
        public DateTime? TARIH { get; set; }
        public string ACIKLAMA { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CARI_KART
    {
        public int ID { get; set; }
        /// <summary>
        /// PARENT_CARI_ID points at another row of the same class by number only; nothing here
        /// checks that the row exists or stops a row from naming itself.
        /// </summary>
        public int? PARENT_CARI_ID { get; set; }
        public string ERP_ID { get; set; }
        /// <summary>
        /// ERP_BORC and ERP_ALACAK are double? while LIMIT below is decimal?. Binary doubles round:
        /// 0.1 + 0.2 gives 0.30000000000000004 as double but 0.3 as decimal, so results can differ
        /// depending on which type a sum is done in.
        /// </summary>
        public double? ERP_BORC { get; set; }
        public double? ERP_ALACAK { get; set; }
        public string GY_COSTUMER_ID { get; set; }
        public string YS_COSTUMER_ID { get; set; }
        public int? MPAKET_KULLANICI_ID { get; set; }
        public short? CARI_TIP { get; set; }
        public string CARI_KOD { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI_KISI { get; set; }
        public string ADRES { get; set; }
        public string TELEFON { get; set; }
        public string TELEFON2 { get; set; }
        public string TC_KIMLIK_NO { get; set; }
        public string VERGI_NO { get; set; }
        public string VERGI_DAIRESI { get; set; }
        public string E_POSTA { get; set; }
        public DateTime? DOGUM_TARIHI { get; set; }
        public byte? CINSIYET { get; set; }
        public int? INDIRIM_GRUP_ID { get; set; }
        public string TARIF { get; set; }
        public byte? VIP_UYELIK { get; set; }
        /// <summary>
        /// LAT and LNG are separately nullable, so one can be set without the other; nothing here
        /// checks that either lies in a range.
        /// </summary>
        public double? LAT { get; set; }
        public double? LNG { get; set; }
        public decimal? LIMIT { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        /// <summary>
        /// Start and end are independent nullable dates; nothing here ensures the start is not
        /// after the end, or that both are set together.
        /// </summary>
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CARI_PUAN
    {
        public int ID { get; set; }
        public int? PUAN_ID { get; set; }
        public int? CARI_ID { get; set; }
        /// <summary>
        /// As with the dates above, BASLANGIC and BITIS are not checked against each other here.
        /// </summary>
        public DateTime? BASLANGIC { get; set; }
        public DateTime? BITIS { get; set; }
        /// <summary>
        /// PUAN is double?, as is KULLANILAN_PUAN in TBL_CARI_PUAN_HAREKET, so both sides of any
        /// subtraction between them carry binary rounding.
        /// </summary>
        public double? PUAN { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_CARI_PUAN_HAREKET
    {
        public int ID { get; set; }
        /// <summary>
        /// CARI_PUAN_ID is int?, the same type as TBL_CARI_PUAN.ID once it has a value.
        /// </summary>
        public int? CARI_PUAN_ID { get; set; }
        public double? KULLANILAN_PUAN { get; set; }
        public DateTime? TARIH { get; set; }
        public int? SIPARIS_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_DINAMIK_SAYFA
    {
        public int ID { get; set; }
        /// <summary>
        /// PARENT_ID names another row of this class by number; with no checks here, chains of
        /// parents can loop if the data does.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string CODE { get; set; }
        public string SAYFA_ADI { get; set; }
        public int? SAYFA_TIP { get; set; }
        public int? SAYFA_KONUM { get; set; }
        public string ICON { get; set; }
        public string SAYFA_CLASS { get; set; }
        /// <summary>
        /// HTML_TASARIM is held as an unparsed string of any length.
        /// </summary>
        public string HTML_TASARIM { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_DINAMIK_SAYFA_KULLANICI
    {
        public int ID { get; set; }
        public int? SAYFA_ID { get; set; }
        public int? KULLANICI_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_DINAMIK_SAYFA_SORGU
    {
        public int ID { get; set; }
        public string SORGU_ADI { get; set; }
        /// <summary>
        /// SAYFA_ID is int?, the same type as TBL_DINAMIK_SAYFA.ID once it has a value.
        /// </summary>
        public int? SAYFA_ID { get; set; }
        public string SORGU { get; set; }
        public string SORGU_TIPI { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_DINAMIK_SAYFA_SORGU_PARAMETRE
    {
        public int ID { get; set; }
        /// <summary>
        /// SORGU_ID is int?, the same type as TBL_DINAMIK_SAYFA_SORGU.ID once it has a value.
        /// </summary>
        public int? SORGU_ID { get; set; }
        public string PARAMETRE_ADI { get; set; }
        public string SUTUN_ADI { get; set; }
        public string TIP { get; set; }
        /// <summary>
        /// The value is held as text whatever TIP says, so turning it into a number or date is left
        /// to the reader, and a failed conversion surfaces there, not here.
        /// </summary>
        public string VARSAYILAN_DEGER { get; set; }
        public string OPERATOR { get; set; }
        public string PARAMETRE_KAYNAGI { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? UYELIK_BASLANGIC_TARIHI { get; set; }
        public DateTime? UYELIK_BITIS_TARIHI { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_ERP
    {
        public int ID { get; set; }
        /// <summary>
        /// ERP_TUR is a plain int? with no enum, so valid values are defined by the reading code.
        /// </summary>
        public int? ERP_TUR { get; set; }
        public string DB_NAME { get; set; }
        public string DB_USER { get; set; }
        public string DB_PASS { get; set; }
        public string DB_ADRES { get; set; }
        public string DONEM { get; set; }
        public string FIRMA { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_FAVORI_URUN
    {
        public int ID { get; set; }
        /// <summary>
        /// The user and product ids form a pair; nothing here prevents the same pair from appearing
        /// on more than one object.
        /// </summary>
        public int? KULLANICI_ID { get; set; }
        public int? URUN_ID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    /// <summary>
    /// The classes starting with Tbl_ use mixed-case names for their own properties while the
    /// shared block stays upper case; C# names are case-sensitive, so code that looks members up by
    /// name must use each spelling exactly.
    /// </summary>
    public class Tbl_FirmaSanalPosOdemeSistem
    {
        public int ID { get; set; }
        public int? SanalPosOdemeSistemID { get; set; }
        /// <summary>
        /// Varsayilan is a separate bool? on each object; nothing here limits how many objects have
        /// it set to true.
        /// </summary>
        public bool? Varsayilan { get; set; }
        /// <summary>
        /// Kept as a plain string; nothing in this class parses it or checks its format.
        /// </summary>
        public string SanalPosAuthBilgileriJSON { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class Tbl_FirmaSanalPosOdemeSistemBankaKart
    {
        public int ID { get; set; }
        /// <summary>
        /// This property has the same name and type as the one in Tbl_FirmaSanalPosOdemeSistem, but
        /// nothing here ties the two together.
        /// </summary>
        public int? SanalPosOdemeSistemID { get; set; }
        public int? BankaKartID { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class Tbl_FirmaSanalPosOdemeSistemBankaKartVade
    {
        public int ID { get; set; }
        /// <summary>
        /// Holds an id number matching the int type of Tbl_FirmaSanalPosOdemeSistemBankaKart.ID; no
        /// object reference is kept.
        /// </summary>
        public int? FirmaSanalPosOdemeSistemBankaKartID { get; set; }
        /// <summary>
        /// Vade and BankaVade are two independent int? values; nothing here relates one to the
        /// other.
        /// </summary>
        public int? Vade { get; set; }
        /// <summary>
        /// VadeFarki is double?, so combining it with a decimal? amount such as TUTAR needs an
        /// explicit cast.
        /// </summary>
        public double? VadeFarki { get; set; }
        public int? BankaVade { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }

    public class TBL_GUN_ISLEMLERI
    {
        public int ID { get; set; }
        /// <summary>
        /// GUN_SONU is bool?, so an unset row is neither true nor false until assigned.
        /// </summary>
        public bool? GUN_SONU { get; set; }
        /// <summary>
        /// GUN_TARIHI is a full DateTime?, time of day included, so two values on the same day at
        /// 14:30 and 00:00 are not equal; comparing whole days needs .Date on both sides.
        /// </summary>
        public DateTime? GUN_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public bool? OZEL_ALAN_3 { get; set; }
        public decimal? OZEL_ALAN_4 { get; set; }
        public DateTime? OZEL_ALAN_5 { get; set; }
        public DateTime? T_ISLEM_TARIHI { get; set; }
        public int? T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public short? SENK_DURUMU { get; set; }
        public bool? AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
