/*
 * Holds plain data shapes, with no behavior: each class is a set of public auto-properties with no
 * constructors, methods or validation, so instances are filled and read entirely by outside code.
 * No class inherits from another or shares an interface, and ID-style fields are plain numbers or
 * strings, so matching rows across classes is left to callers. Value-type properties written
 * without Nullable read as zero on a new instance, while Nullable ones read as null, so only the
 * Nullable ones can tell "unset" from "zero". Field types vary (byte, short, int, long, double,
 * decimal, string), so arithmetic across them needs explicit conversions. The using directive is
 * what lets Nullable<T> appear unqualified.
 */
using System;

namespace DRANOREL
{
    /// <summary>
    /// ID is a plain int and reads 0 on a new instance, while SAYFA_ID and KULLANICI_ID read null
    /// until set; calling .Value on either while it is null throws InvalidOperationException, so
    /// lookups must check HasValue first.
    /// </summary>
    public class VW_DINAMIK_SAYFA_KULLANICI
    {
        public int ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public string ADI_SOYADI { get; set; }
    }

    public class Vw_FirmaSanalPosOdemeSistem
    {
        public int ID { get; set; }
        public Nullable<int> SanalPosOdemeSistemID { get; set; }
        /// <summary>
        /// Three states are possible: true, false and null. A test such as Varsayilan == true is
        /// false for both false and null, while Varsayilan.Value throws when null, so choose the
        /// form that matches how a missing value should count.
        /// </summary>
        public Nullable<bool> Varsayilan { get; set; }
        /// <summary>
        /// Kept as raw text; nothing in this class parses or checks its contents, so whatever
        /// structure it carries is known only to the code that writes and reads it.
        /// </summary>
        public string SanalPosAuthBilgileriJSON { get; set; }
        public string OdemeSistemAdi { get; set; }
        public string OdemeSistemLogo { get; set; }
    }

    /// <summary>
    /// Each instance carries one SanalPosOdemeSistemID and one BankaKartID side by side; the class
    /// enforces no uniqueness of that pair, so any duplicate pairs pass through unchanged.
    /// </summary>
    public class Vw_FirmaSanalPosOdemeSistemBankaKartlari
    {
        public int ID { get; set; }
        public Nullable<int> SanalPosOdemeSistemID { get; set; }
        public Nullable<int> BankaKartID { get; set; }
        public string BankaAdi { get; set; }
        public string BankaKartAltTipAdi { get; set; }
        public string KartTipAdi { get; set; }
        public Nullable<int> TurkPosSanalPosID { get; set; }
        /// <summary>
        /// Null and false are distinct here, and a filter on Secili == true drops rows holding
        /// either of them.
        /// </summary>
        public Nullable<bool> Secili { get; set; }
    }

    public class VW_KASA
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public string KODU { get; set; }
        public string FIRMA_KODU { get; set; }
        public Nullable<short> TUR_ID { get; set; }
        /// <summary>
        /// Stored as one string, not a collection; splitting it into separate items is left to the
        /// code that reads it.
        /// </summary>
        public string ENTEGRASYON_ODEME_TIP_ARRAY { get; set; }
        public Nullable<int> YAZARKASA_ID { get; set; }
        public Nullable<bool> YAZARKASA_AKTIF { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
        public string TUR_ADI { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        /// <summary>
        /// BORC and ALACAK are plain decimals and read 0m when unset, while BAKIYE below is
        /// Nullable and reads null; nothing in this class derives BAKIYE from the other two, so
        /// each of the three holds only what a caller assigns.
        /// </summary>
        public decimal BORC { get; set; }
        public decimal ALACAK { get; set; }
        public Nullable<decimal> BAKIYE { get; set; }
    }

    public class VW_KASA_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> KASA_ID { get; set; }
        /// <summary>
        /// A Nullable&lt;short&gt; holds -32768 to 32767 or null; storing an int here needs an
        /// explicit cast, and in an unchecked context (short)40000 wraps to -25536.
        /// </summary>
        public Nullable<short> GIRIS_CIKIS_DURUMU { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> ISLEMI_YAPAN_PERSONEL_ID { get; set; }
        /// <summary>
        /// The five OZEL_ALAN fields have different types (two strings, then bool?, decimal? and
        /// DateTime?), so they cannot be read in one loop as a single kind of value; each needs its
        /// own handling.
        /// </summary>
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        /// <summary>
        /// YS_ORDER_ID is a Nullable&lt;decimal&gt; while GY_ORDER_ID is a string, so comparing
        /// them needs a conversion; note that 12345m formats as "12345" but 12345.0m formats as
        /// "12345.0", because decimal keeps its scale.
        /// </summary>
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string GY_ORDER_ID { get; set; }
        public string KASA_ADI { get; set; }
        public Nullable<short> KASA_TUR_ID { get; set; }
        public string KASA_ENTEGRASYON_ODEME_TIP_ARRAY { get; set; }
        public Nullable<int> KASA_ERP_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_ERP_ID { get; set; }
        public string ISLEM_YAPAN_KULLANICI { get; set; }
    }

    public class VW_KULLANICI
    {
        public int ID { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public Nullable<int> YETKI_GRUP { get; set; }
        public string ADI_SOYADI { get; set; }
        public string KISA_KOD_ADI { get; set; }
        public string OS_USER_ID { get; set; }
        public Nullable<bool> AKTIFLIK { get; set; }
        public Nullable<int> TERMINAL_ID { get; set; }
        public Nullable<int> KASA_ID { get; set; }
        public Nullable<int> KREDI_KASA_ID { get; set; }
        /// <summary>
        /// A Nullable&lt;byte&gt; holds 0 to 255 or null; in an unchecked context (byte)256 becomes
        /// 0, so wider values must be range-checked before the cast.
        /// </summary>
        public Nullable<byte> REFERANS_TIP { get; set; }
        public Nullable<bool> TRAFIK_IZLEME { get; set; }
        public Nullable<bool> ERP_SYNC_YETKI { get; set; }
        public Nullable<int> KURYE_CARIKART_ID { get; set; }
        public string YETKI_ADI { get; set; }
        public string ARKAPLAN_RESMI { get; set; }
        /// <summary>
        /// Held as one string; the VW_KULLANICI_CALLERID class below has typed fields, but nothing
        /// here converts between the two, so any structure in this text is read by the caller.
        /// </summary>
        public string KULLANICI_CALLERID_JSON { get; set; }
    }

    public class VW_KULLANICI_CALLERID
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public string CID_DEVICE_ID { get; set; }
        public string CID_HAT_NO { get; set; }
        public string CLIENT_IP { get; set; }
        /// <summary>
        /// Addresses are plain strings and ports are Nullable&lt;int&gt;, so building an endpoint
        /// needs IPAddress.Parse or TryParse on the text plus a null check on the port.
        /// </summary>
        public Nullable<int> CLIENT_PORT { get; set; }
        public string HOST_IP { get; set; }
        public Nullable<int> HOST_PORT { get; set; }
        public string ADI_SOYADI { get; set; }
    }

    public class VW_KULLANICI_SAYFA_YETKI
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<int> KULLANICI_YETKI_ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
        /// <summary>
        /// EKLE, GUNCELLE, SIL, LISTELE and GORUNTULE are separate bool? values with no rule
        /// linking them; a check such as SIL == true treats null the same as false.
        /// </summary>
        public Nullable<bool> EKLE { get; set; }
        public Nullable<bool> GUNCELLE { get; set; }
        public Nullable<bool> SIL { get; set; }
        public Nullable<bool> LISTELE { get; set; }
        public Nullable<bool> GORUNTULE { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public Nullable<bool> OZEL_ALAN2 { get; set; }
        public Nullable<double> OZEL_ALAN3 { get; set; }
        /// <summary>
        /// This AKTIF is a Nullable&lt;short&gt;, not the Nullable&lt;bool&gt; used by AKTIF in
        /// other classes here, so it is compared as a number, and a lifted test such as AKTIF &gt;
        /// 0 is false when it is null.
        /// </summary>
        public Nullable<short> AKTIF { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        /// <summary>
        /// Nothing requires BASLANGIC_TARIHI to precede BITIS_TARIHI or either to be set; lifted
        /// comparisons such as now &gt;= BASLANGIC_TARIHI evaluate to false when the field is null,
        /// so a range check must decide separately what a null bound means.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        public string ADI_SOYADI { get; set; }
        public string YETKI_ADI { get; set; }
        public Nullable<short> ANASAYFADA_GOSTER { get; set; }
        public string FA_ICON { get; set; }
        public string ION_ICON { get; set; }
        public Nullable<bool> GUN_SONU_ISLEMI { get; set; }
        public Nullable<bool> OZEL_SAYFA { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string SAYFA_ADI { get; set; }
        public string SAYFA_CLASS { get; set; }
        /// <summary>
        /// Sorting by SIRA with OrderBy places null values first, because
        /// Comparer&lt;int?&gt;.Default ranks null below every int.
        /// </summary>
        public Nullable<int> SIRA { get; set; }
        public string TS_KOMPONENT { get; set; }
    }

    public class VW_MSMART_ONAY
    {
        public int ID { get; set; }
        /// <summary>
        /// Held as a string, not System.Guid, so == compares text exactly and case-sensitively; the
        /// same identifier written in upper and lower case would not match unless parsed with
        /// Guid.Parse or compared with StringComparison.OrdinalIgnoreCase.
        /// </summary>
        public string GUID { get; set; }
        public Nullable<int> SIPARIS_BASLIK_ID { get; set; }
        public Nullable<System.DateTime> ISTEK_TARIHI { get; set; }
        public string MASA_NFC_ID { get; set; }
        public string OTURUM_ADI { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        /// <summary>
        /// ONAYLANDI, ONAYLAYAN_KULLANICI_ID and ONAYLANMA_TARIHI are independent nullable fields;
        /// nothing here requires the id and date to be set when ONAYLANDI is true.
        /// </summary>
        public Nullable<bool> ONAYLANDI { get; set; }
        public Nullable<int> ONAYLAYAN_KULLANICI_ID { get; set; }
        public Nullable<System.DateTime> ONAYLANMA_TARIHI { get; set; }
        public Nullable<bool> AKTIFLIK { get; set; }
        public string ONAYLAYAN_KULLANICI_ADI { get; set; }
        public string MASA_ADI { get; set; }
        public string BOLGE_ADI { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
    }

    public class VW_ODEME_DETAY_ENTEGRASYON
    {
        public int ID { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        /// <summary>
        /// CARI_ID is a Nullable&lt;int&gt; while CARI_KART_ERP_ID is a string, so the two cannot
        /// be compared without converting one to the other's type.
        /// </summary>
        public Nullable<int> CARI_ID { get; set; }
        public string CARI_KART_ERP_ID { get; set; }
        public Nullable<decimal> ODEME_DETAY_NET_TUTAR { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
    }

    public class VW_ODEME_DETAY_FOR_KASA_HAREKET
    {
        public int ID { get; set; }
        /// <summary>
        /// A Nullable&lt;long&gt;; copying it into an int needs an explicit cast, and any value
        /// above 2,147,483,647 then overflows, wrapping in unchecked code or throwing
        /// OverflowException in checked code.
        /// </summary>
        public Nullable<long> SIPARISDETAY_ID { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        public Nullable<decimal> NET_TUTAR { get; set; }
        public Nullable<int> SIPARIS_BASLIK_ID { get; set; }
        public Nullable<byte> SIPARIS_DETAY_DURUM_ID { get; set; }
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string GY_ORDER_ID { get; set; }
    }

    public class VW_RPR_GUNLUK_URUN_SATIS_RAPORU
    {
        /// <summary>
        /// ROW_ID is a non-nullable long and reads 0 until set.
        /// </summary>
        public long ROW_ID { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> YIL { get; set; }
        /// <summary>
        /// AY and GUN are strings while YIL is Nullable&lt;int&gt;, so sorting rows by AY as text
        /// puts "10" before "2" unless the values are padded or parsed first.
        /// </summary>
        public string AY { get; set; }
        public string GUN { get; set; }
        public string URUN_ADI { get; set; }
        /// <summary>
        /// TOPLAM_MIKTAR is a double and TOPLAM_TUTAR a decimal; there is no implicit conversion
        /// between the two, so dividing one by the other needs a cast, and (decimal) applied to NaN
        /// or infinity throws OverflowException.
        /// </summary>
        public Nullable<double> TOPLAM_MIKTAR { get; set; }
        public string BIRIM_ADI { get; set; }
        public string KATEGORI_ADI { get; set; }
        public int KATEGORI_ID { get; set; }
        public string ADI { get; set; }
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
    }

    public class VW_RPR_HAZIR_SERVIS
    {
        /// <summary>
        /// ID is a long here, unlike the int IDs in most other classes, so storing it in an int
        /// variable needs an explicit cast.
        /// </summary>
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        /// <summary>
        /// Subtracting two of these DateTime? values gives a TimeSpan? that is null when either
        /// side is null; for example SERVIS_TARIHI - HAZIRLANMA_TARIHI is null while
        /// HAZIRLANMA_TARIHI is unset.
        /// </summary>
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> HAZIRLANMA_TARIHI { get; set; }
        public Nullable<System.DateTime> SERVIS_TARIHI { get; set; }
        public Nullable<byte> HAZIR_SERVIS_DURUM { get; set; }
        public Nullable<double> SIPARIS_DETAY_MIKTAR { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public string SIPARIS_DETAY_ACIKLAMA { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
        public string SIPARIS_DETAY_URUN_SECENEGI { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<byte> SIPARIS_DETAY_DURUM_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public string HAZIRLAYAN_ADI_SOYADI { get; set; }
        public string SERVIS_EDEN_KULLANICI_ADI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public string FIS_NO { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        public Nullable<System.DateTime> SIPARIS_ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> SIPARIS_KAPANIS_SAATI { get; set; }
        public Nullable<int> SIPARIS_BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }
        public string REZERVE_EDEN { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public string BOLGE_ADI { get; set; }
        public string BOLUM_ADI { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_RESIM { get; set; }
        /// <summary>
        /// URUN_ID, KATEGORI_ID and MASA_ID are plain ints, unlike the Nullable ids above them, so
        /// an unset value reads 0 and cannot be told apart from a real 0.
        /// </summary>
        public int URUN_ID { get; set; }
        public string BIRIM_ADI { get; set; }
        public string KATEGORI_ADI { get; set; }
        public int KATEGORI_ID { get; set; }
        public string KATEGORI_RESIM { get; set; }
        public int MASA_ID { get; set; }
        public string MASA_ADI { get; set; }
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_BASLIK_DURUM_ADI { get; set; }
        public string SIPARIS_DETAY_DURUM_ADI { get; set; }
    }

    /// <summary>
    /// KASA_ID, TUTAR, GIRIS_CIKIS_DURUMU, TARIH, GUN_TARIHI, ACIKLAMA, AKTIF and
    /// ISLEMI_YAPAN_PERSONEL_ID have the same names and types as on VW_KASA_HAREKET, but no common
    /// base or interface links the two classes, so code handling both must copy these fields one by
    /// one.
    /// </summary>
    public class VW_RPR_KASA_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> KASA_ID { get; set; }
        public string ADI { get; set; }
        public Nullable<short> TUR_ID { get; set; }
        public string ENTEGRASYON_ODEME_TIP_ARRAY { get; set; }
        public string ODEME_TIPI_ADI { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public string ISLEMI_YAPAN_PERSONEL_ADI_SOYADI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_PERSONEL_ID { get; set; }
        public Nullable<short> GIRIS_CIKIS_DURUMU { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<bool> AKTIF { get; set; }
    }

    public class VW_RPR_KURYE
    {
        public int ID { get; set; }
        public string SIPARIS_DURUM_ADI { get; set; }
        public string CARI_UNVAN { get; set; }
        public string TASIMAYI_VEREN { get; set; }
        public string TASIMAYI_ALAN { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        /// <summary>
        /// TESLIMAT_SURESI is a separate Nullable&lt;int&gt;; this class does not derive it from
        /// ACILIS_SAATI and KAPANIS_SAATI, and it carries no unit of its own.
        /// </summary>
        public Nullable<int> TESLIMAT_SURESI { get; set; }
        public string CARI_TELEFON { get; set; }
        public string CARI_TELEFON2 { get; set; }
        public Nullable<int> SIPARISI_OLUSTURAN { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<decimal> YS_ORDER_ID { get; set; }
        public string GY_ORDER_ID { get; set; }
        public string SIPARIS_TURU { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public string OLUSTURAN_PERSONEL { get; set; }
        /// <summary>
        /// TOPLAM_TUTAR - ODENEN_TUTAR evaluates to null if either operand is null; for example
        /// 150m minus null gives null, not 150m, so use GetValueOrDefault() where a missing amount
        /// should count as zero.
        /// </summary>
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
        public Nullable<decimal> ODENEN_TUTAR { get; set; }
        public string ADRES { get; set; }
        public string ADRES_TARIFI { get; set; }
        public int ADRES_ID { get; set; }
        public Nullable<System.DateTime> TASIMA_BASLAMA_SAATI { get; set; }
        public Nullable<System.DateTime> TASIMA_BITIS_SAATI { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public string SIPARIS_ACIKLAMASI { get; set; }
        /// <summary>
        /// PAKET_ODEME_TIPI and PAKET_SIPARIS_TURU are Nullable&lt;byte&gt;, limited to 0 to 255 or
        /// null.
        /// </summary>
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public string ODEME_TIPI_ADI { get; set; }
        public Nullable<byte> PAKET_SIPARIS_TURU { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
        public Nullable<int> TASIMAYA_VEREN_KULLANICI_ID { get; set; }
        public Nullable<int> TASIMAYI_ALAN_KURYE_CARI_ID { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<short> GIRIS_CIKIS_DURUMU { get; set; }
        public Nullable<decimal> KASA_TUTAR { get; set; }
        public string KASA_TIPI { get; set; }
    }

    /// <summary>
    /// Each of its eight properties also appears on VW_RPR_KURYE with the same name and type, so a
    /// VW_RPR_KURYE can be projected into this shape field by field without conversion, although no
    /// inheritance connects them.
    /// </summary>
    public class VW_RPR_NETPAKET_GENEL
    {
        public int ID { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<decimal> TOPLAM_TUTAR { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_TELEFON { get; set; }
        public Nullable<byte> PAKET_ODEME_TIPI { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
    }

    public class VW_RPR_ODEME_DETAY
    {
        public int ID { get; set; }
        public Nullable<long> SIPARISDETAY_ID { get; set; }
        public Nullable<double> ODENEN_MIKTAR { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        public Nullable<decimal> ODEME_DETAY_BIRIM_FIYAT { get; set; }
        public Nullable<decimal> ODEME_DETAY_TUTAR { get; set; }
        /// <summary>
        /// INDIRIM_ORANI is a double while the amounts beside it are decimals, so applying the rate
        /// needs a cast such as ODEME_DETAY_TUTAR * (decimal)INDIRIM_ORANI; nothing in this class
        /// recomputes ODEME_DETAY_NET_TUTAR from these fields.
        /// </summary>
        public Nullable<double> INDIRIM_ORANI { get; set; }
        public Nullable<decimal> INDIRIM_TUTARI { get; set; }
        public Nullable<decimal> ODEME_DETAY_NET_TUTAR { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<double> SIPARIS_DETAY_MIKTAR { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_BIRIM_FIYAT { get; set; }
        /// <summary>
        /// KDV is a Nullable&lt;byte&gt;, so it only holds whole numbers from 0 to 255, or null.
        /// </summary>
        public Nullable<byte> KDV { get; set; }
        public Nullable<decimal> SIPARIS_DETAY_TUTAR { get; set; }
        public string SIPARIS_DETAY_ACIKLAMA { get; set; }
        public string SIPARIS_DETAY_SIPARIS_SAHIBI { get; set; }
        public string SIPARIS_DETAY_URUN_SECENEGI { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<double> TANIMLANAN_SURE { get; set; }
        public Nullable<byte> SIPARIS_DETAY_DURUM_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> SIPARIS_DETAY_DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public Nullable<System.DateTime> SIPARIS_DETAY_ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> SIPARIS_DETAY_SILINME_TARIHI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public string FIS_NO { get; set; }
        public Nullable<int> KAYNAK_REF { get; set; }
        public Nullable<byte> SIPARIS_TIP { get; set; }
        public Nullable<byte> SIPARIS_DURUM_ID { get; set; }
        public Nullable<int> KISI_SAYISI { get; set; }
        /// <summary>
        /// The six SIPARIS_TOPLAM fields are set independently; no code here checks that any of
        /// them adds up from the others.
        /// </summary>
        public Nullable<decimal> SIPARIS_TOPLAM { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_KDV { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_ISKONTO { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_IKRAM { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_ARA { get; set; }
        public Nullable<decimal> SIPARIS_TOPLAM_GENEL { get; set; }
        public Nullable<System.DateTime> SIPARIS_ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> SIPARIS_KAPANIS_SAATI { get; set; }
        public Nullable<int> SIPARIS_BASLATAN_PERSONEL_ID { get; set; }
        public Nullable<int> SIPARIS_SONLANDIRAN_PERSONEL_ID { get; set; }
        public string REZERVE_EDEN { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SAHIBI { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public string CARI_KART_ERP_ID { get; set; }
        public string CARI_KART_UNVAN { get; set; }
        public string ODEME_TIP_ADI { get; set; }
        public string BOLGE_ADI { get; set; }
        public string BOLUM_ADI { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_RESIM { get; set; }
        public string BIRIM_ADI { get; set; }
        public string KATEGORI_ADI { get; set; }
        public int KATEGORI_ID { get; set; }
        public string KATEGORI_RESIM { get; set; }
        public string MASA_ADI { get; set; }
        public string SIPARIS_DETAY_ISLEMI_YAPAN_KULLANICI_ADSOYAD { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SONLANDIRAN_PERSONEL_ADSOYAD { get; set; }
    }

    /// <summary>
    /// Carries the same properties with the same types as VW_RPR_ODEME_DETAY_GUNSONU plus
    /// T_ISLEM_TARIHI, yet neither class derives from the other, so shared handling must be written
    /// for each.
    /// </summary>
    public class VW_RPR_ODEME_DETAY_GRAFIKSEL
    {
        public int ID { get; set; }
        public Nullable<double> ODENEN_MIKTAR { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        public string ODEME_TIP_ADI { get; set; }
        public Nullable<decimal> ODEME_DETAY_BIRIM_FIYAT { get; set; }
        public Nullable<decimal> ODEME_DETAY_TUTAR { get; set; }
        public Nullable<double> INDIRIM_ORANI { get; set; }
        public Nullable<decimal> INDIRIM_TUTARI { get; set; }
        public Nullable<decimal> ODEME_DETAY_NET_TUTAR { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> SONLANDIRAN_PERSONEL_ID { get; set; }
        public Nullable<long> SIPARISDETAY_ID { get; set; }
        /// <summary>
        /// SIPARIS_ID is a plain int here, while VW_RPR_ODEME_DETAY declares it as
        /// Nullable&lt;int&gt;; copying from that class needs a null check or GetValueOrDefault(),
        /// which turns null into 0.
        /// </summary>
        public int SIPARIS_ID { get; set; }
    }

    /// <summary>
    /// Identical in names and types to VW_RPR_ODEME_DETAY_GRAFIKSEL except that it has no
    /// T_ISLEM_TARIHI, so code copying from that class into this one drops that field.
    /// </summary>
    public class VW_RPR_ODEME_DETAY_GUNSONU
    {
        public int ID { get; set; }
        public Nullable<double> ODENEN_MIKTAR { get; set; }
        public Nullable<int> ODEME_TIP_ID { get; set; }
        public string ODEME_TIP_ADI { get; set; }
        public Nullable<decimal> ODEME_DETAY_BIRIM_FIYAT { get; set; }
        public Nullable<decimal> ODEME_DETAY_TUTAR { get; set; }
        public Nullable<double> INDIRIM_ORANI { get; set; }
        public Nullable<decimal> INDIRIM_TUTARI { get; set; }
        public Nullable<decimal> ODEME_DETAY_NET_TUTAR { get; set; }
        public Nullable<System.DateTime> ACILIS_SAATI { get; set; }
        public Nullable<System.DateTime> KAPANIS_SAATI { get; set; }
        public Nullable<System.DateTime> GUN_TARIHI { get; set; }
        public Nullable<int> SONLANDIRAN_PERSONEL_ID { get; set; }
        public Nullable<long> SIPARISDETAY_ID { get; set; }
        public int SIPARIS_ID { get; set; }
    }
}
