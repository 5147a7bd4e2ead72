/*
 * Holds a message, a status int that defaults to 1, and three untyped object slots that readers
 * must cast.
 */
namespace MELVEREX.Entities
{
    public class IslemSonucu
    {
        public string SonucMesaji { get; set; }
        public object SonucJSON { get; set; }
        public int Sonuc { get; set; } = 1;
        public object SonucEx { get; set; }
        public object SonucJSON2 { get; set; }
    }
}
