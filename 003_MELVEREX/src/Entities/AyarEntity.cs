/*
 * A tree of plain auto-properties with no behaviour: one root class points to nested option
 * classes, three lists of per-device records, and scalar flags and numbers with defaults. A new
 * root already has empty lists and a ZEN2O_AYAR instance. Its SISTEM_AYARLARI, URETIM_AYAR and
 * REST_SERVIS_AYARLARI members stay null until something assigns them, so readers must check those
 * three before dereferencing. The device record classes share the same string and user-id fields,
 * and the two with serial fields add port and line settings.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class AyarEntity
    {
        public SISTEM_AYARLARI SISTEM_AYARLARI { get; set; }
        public URETIM_AYAR URETIM_AYAR { get; set; }
        public REST_SERVIS_AYARLARI REST_SERVIS_AYARLARI { get; set; }
        /// <summary>
        /// The four short status fields start at 0, so an object built without input reports 0 for
        /// each of them.
        /// </summary>
        public short FIS_YAZICI_DURUMU { get; set; } = 0;
        public short YAZARKASA_POS_YAZICI_DURUMU { get; set; } = 0;
        public short TERAZI_DURUMU { get; set; } = 0;
        public short BELGE_YAZICI_DURUMU { get; set; } = 0;
        /// <summary>
        /// Defaults to 2; the class itself applies no rounding with it.
        /// </summary>
        public short FIYAT_ONDALIK_HANE_SAYISI { get; set; } = 2;
        /// <summary>
        /// The lists are created at construction, so Add works without a null check, but the public
        /// setter still lets a caller replace them with null.
        /// </summary>
        public List<FIS_YAZICI_AYAR> FIS_YAZICI_AYARLARI { get; set; } = new List<FIS_YAZICI_AYAR>();
        public List<YAZARKASA_POS_AYAR> YAZARKASA_POS_AYARLARI { get; set; } = new List<YAZARKASA_POS_AYAR>();
        public List<TERAZI_AYAR> TERAZI_AYARLARI { get; set; } = new List<TERAZI_AYAR>();
        /// <summary>
        /// A decimal with default 900, unlike the integer and short fields around it.
        /// </summary>
        public decimal FATURA_YAZDIRMA_ALT_LIMIT { get; set; } = 900;
        public int PESIN_SATIS_CARISI { get; set; } = 2;
        /// <summary>
        /// Unlike the other nested option objects, this one is created at construction, so its two
        /// string members start null rather than the object itself.
        /// </summary>
        public ZEN2O_AYAR ZEN2O_AYARLARI { get; set; } = new ZEN2O_AYAR();
        /// <summary>
        /// 0 = HAREKET BAŞLIĞI MALZEME, 1 = HAREKET BAŞLIĞI TUP
        /// </summary>
        public int LOGO_MODEL { get; set; } = 1;
        /// <summary>
        /// The four currency-related ints default to 1, 2, 3 and 4, so each has a distinct value
        /// from the start.
        /// </summary>
        public int DOVIZ_ALIS_FOREX { get; set; } = 1;
        public int DOVIZ_SATIS_FOREX { get; set; } = 2;
        public int EFEKTIF_ALIS { get; set; } = 3;
        public int EFEKTIF_SATIS { get; set; } = 4;
    }

    /// <summary>
    /// Has the same four members as FIS_YAZICI_AYAR, but the root class keeps a list only of
    /// FIS_YAZICI_AYAR; for this type it holds just the BELGE_YAZICI_DURUMU short.
    /// </summary>
    public class BELGE_YAZICI_AYAR
    {
        public string WS_TCP_IP { get; set; }
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
    }

    public class FIS_YAZICI_AYAR
    {
        public string WS_TCP_IP { get; set; }
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
    }

    /// <summary>
    /// Adds port and serial line fields to the shared four; TERAZI_AYAR declares the same ten
    /// members with the same types.
    /// </summary>
    public class YAZARKASA_POS_AYAR
    {
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
        public string WS_TCP_IP { get; set; }
        public string YAZICI_PORT { get; set; }
        public int SERI_PORT { get; set; }
        public int BAUD_RATE { get; set; }
        /// <summary>
        /// DATABITS, PARITY and STOPBITS are raw shorts, not enums, so no range is enforced here.
        /// </summary>
        public short DATABITS { get; set; }
        public short PARITY { get; set; }
        public short STOPBITS { get; set; }
    }

    public class TERAZI_AYAR
    {
        public string BASLIK { get; set; }
        public string YAZICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
        public string WS_TCP_IP { get; set; }
        public string YAZICI_PORT { get; set; }
        public int SERI_PORT { get; set; }
        public int BAUD_RATE { get; set; }
        public short DATABITS { get; set; }
        public short PARITY { get; set; }
        public short STOPBITS { get; set; }
    }

    public class SISTEM_AYARLARI
    {
        public string GOOGLE_MAPS_APIKEY { get; set; }
    }

    public class ZEN2O_AYAR
    {
        public string TORSARO_KULLANICI_ADI { get; set; }
        public string TORSARO_SIFRE { get; set; }
    }

    public class URETIM_AYAR
    {
        /// <summary>
        /// All three shorts default to 0, so FIYAT_ATAMASI starts at the first of the two codes in
        /// its trailing comment.
        /// </summary>
        public short HAMMADDE_DEPOSU { get; set; } = 0;
        public short UREIMDEN_GIRIS_DEPOSU { get; set; } = 0;
        public short FIYAT_ATAMASI { get; set; } = 0; //0: VERILEN , 1: ALINAN
    }

    public class REST_SERVIS_AYARLARI
    {
        public string SERVIS_ADRESI { get; set; }
        public string LOGO_KULLANICI_ADI { get; set; }
        public string LOGO_SIFRE { get; set; }
        public string CLIENT_ID { get; set; }
        public string CLIENT_SECRET { get; set; }
    }
}
