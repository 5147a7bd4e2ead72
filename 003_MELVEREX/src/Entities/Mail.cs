/*
 * Five string members with no logic or validation; each starts null.
 */
namespace MELVEREX.Entities
{
    public class Mail
    {
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        public string GONDERICI { get; set; }
        public string GONDERICI_SIFRE { get; set; }
        public string ALICI { get; set; }
    }
}
