/*
 * Holds SIFRE, MASA, an optional BAGLI_TERMINAL_ID, a WEB_SOCKET_KEY and three int ONAY_DURUMU
 * values that default to 0.
 */
namespace DRANOREL.Entity
{
    public class WSKullanici
    {
        public string SIFRE { get; set; }
        public int? BAGLI_TERMINAL_ID { get; set; }
        public string MASA { get; set; }
        public string WEB_SOCKET_KEY { get; set; }
        public int AKILLI_MASA_ONAY_DURUMU { get; set; }
        public int GARSON_CAGIRMA_ONAY_DURUMU { get; set; }
        public int HESAP_ISTEME_ONAY_DURUMU { get; set; }
    }
}
