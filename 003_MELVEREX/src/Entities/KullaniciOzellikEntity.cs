/*
 * Groups three nested objects: display options, a set of nullable integer entries, and a tree of
 * per-area flag classes. None of the nested references are created at construction, so every level
 * can be null. Code that walks KULLANICI_OZELLIK, NUMARA_SABLONU or YETKI_ROOT and its six
 * children has to check each step. Most flags are shorts rather than bools, so values other than 0
 * or 1 can be stored.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class KullaniciOzellikEntity
    {
        public KullaniciOzellik KULLANICI_OZELLIK { get; set; }
        public NumaraSablonu NUMARA_SABLONU { get; set; }
        public YetkiRoot YETKI_ROOT { get; set; }
    }

    public class KullaniciOzellik
    {
        public string HARITA_RENK { get; set; }
        public string HARITA_ICON { get; set; }
        public string HARITA_YANDEX_JS_API_KEY { get; set; }
        public short SIPARIS_ONAY_DURUMU { get; set; }
    }

    /// <summary>
    /// Every member is int?, so an entry that was never supplied stays null instead of collapsing
    /// to 0.
    /// </summary>
    public class NumaraSablonu
    {
        public int? SAS { get; set; }
        public int? SAI { get; set; }
        public int? SAII { get; set; }
        public int? SAF { get; set; }
        public int? SAIF { get; set; }
        public int? SSS { get; set; }
        public int? PSII { get; set; }
        public int? TSII { get; set; }
        public int? PSI { get; set; }
        public int? TSI { get; set; }
        public int? PSIF { get; set; }
        public int? TSIF { get; set; }
        public int? PSF { get; set; }
        public int? TSF { get; set; }
        public int? EFAT { get; set; }
        public int? EAF { get; set; }
        public int? IRS { get; set; }
        public int? NT { get; set; }
        public int? NO { get; set; }
        public int? KKF { get; set; }
        public int? FKKF { get; set; }
        public int? EIRS_AF { get; set; }
    }

    public class YetkiRoot
    {
        public BelgeYetki BELGE_YETKI { get; set; }
        public MalzemeYetki MALZEME_YETKI { get; set; }
        public AmbarYetki AMBAR_YETKI { get; set; }
        public Zen2o ZEN2O { get; set; }
        public CariYetki CARI_YETKI { get; set; }
        public BildirimBilgileri KULLANICI_BILDIRIM_BILGILERI { get; set; }
    }

    public class BildirimBilgileri
    {
        public string MAIL { get; set; }
        public string MAIL_SIFRE { get; set; }
    }
    public class CariYetki
    {
        /// <summary>
        /// Unlike the short flags elsewhere in the tree, this one is an int, and BARKOD beside it
        /// is a free string.
        /// </summary>
        public int CARI_BAKIYELERINI_GOREBILSIN { get; set; }
        public string BARKOD { get; set; }
    }
    public class AmbarYetki
    {
        public short DEPO_TRANSFERI { get; set; }
        public short YETKILI_DEPO_STOKLARINI_GOREBILSIN { get; set; }
        public short SAYIM { get; set; }
    }
    public class MalzemeYetki
    {
        public short SADECE_KENDI_STOKLARINI_GOREBILSIN { get; set; }
        public short SATIS_FIYATLARI { get; set; }
        public short SATIN_ALMA_FIYATLARI { get; set; }
    }
    /// <summary>
    /// The list is not created at construction, so readers see null rather than an empty list until
    /// one is assigned.
    /// </summary>
    public class Zen2o
    {
        public List<string> TKK_ALAN_YETKI_LIST { get; set; }
    }
    /// <summary>
    /// Most members repeat one suffix across the SIPARIS, IRSALIYE and FATURA prefixes. For
    /// example, INDIRIM1 to INDIRIM3 give nine shorts, and MAX_ISKONTO_ORAN gives three doubles
    /// plus three _SATIR doubles. Adding another prefix means adding each suffix for it.
    /// </summary>
    public class BelgeYetki
    {
        public short SIPARIS_INDIRIM1 { get; set; }
        public short SIPARIS_INDIRIM2 { get; set; }
        public short SIPARIS_INDIRIM3 { get; set; }
        public short IRSALIYE_INDIRIM1 { get; set; }
        public short IRSALIYE_INDIRIM2 { get; set; }
        public short IRSALIYE_INDIRIM3 { get; set; }
        public short FATURA_INDIRIM1 { get; set; }
        public short FATURA_INDIRIM2 { get; set; }
        public short FATURA_INDIRIM3 { get; set; }
        public short SIPARIS_FIYAT_GOR { get; set; }
        public short FATURA_FIYAT_GOR { get; set; }
        public short IRSALIYE_FIYAT_GOR { get; set; }
        public short SATIS_IADE { get; set; }
        public short SATIN_ALMA_IADE { get; set; }
        /// <summary>
        /// The ratio members are doubles, so this class does not fix whether they run from 0 to 1
        /// or from 0 to 100.
        /// </summary>
        public double SIPARIS_MAX_ISKONTO_ORAN { get; set; }
        public double FATURA_MAX_ISKONTO_ORAN { get; set; }
        public double IRSALIYE_MAX_ISKONTO_ORAN { get; set; }
        public double SIPARIS_MAX_ISKONTO_ORAN_SATIR { get; set; }
        public double FATURA_MAX_ISKONTO_ORAN_SATIR { get; set; }
        public double IRSALIYE_MAX_ISKONTO_ORAN_SATIR { get; set; }
        /// <summary>
        /// These shorts pair by prefix with the ratio doubles above; SIPARIS_MAX_ISKONTO_ORAN goes
        /// with SIPARIS_MAX_ISKONTO_ORAN_ASILDIGI_ZAMAN.
        /// </summary>
        public short SIPARIS_MAX_ISKONTO_ORAN_ASILDIGI_ZAMAN { get; set; }
        public short FATURA_MAX_ISKONTO_ORAN_ASILDIGI_ZAMAN { get; set; }
        public short IRSALIYE_MAX_ISKONTO_ORAN_ASILDIGI_ZAMAN { get; set; }
        public short SIPARIS_ONAYLAMA { get; set; }
        public short FATURA_ONAYLAMA { get; set; }
        public short IRSALIYE_ONAYLAMA { get; set; }
        /// <summary>
        /// TRANSFER_ONAYLAMA is the only approval flag whose prefix appears nowhere else in the
        /// class.
        /// </summary>
        public short TRANSFER_ONAYLAMA { get; set; }
        public short SIPARIS_FIYAT_DEGISTIR { get; set; }
        public short FATURA_FIYAT_DEGISTIR { get; set; }
        public short IRSALIYE_FIYAT_DEGISTIR { get; set; }
        public short ODEME { get; set; }
        public short KDV_ORANI_DEGISTIRME { get; set; }
    }
}
