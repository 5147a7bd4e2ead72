/*
 * A result with an integer code, message, JSON text and an untyped exception object.
 */
namespace DRANOREL.Entity
{
    public class IslemSonucuM320
    {
        public int Sonuc { get; set; }
        public string SonucMesaji { get; set; }
        public string SonucJSON { get; set; }
        public object SonucEx { get; set; }
    }
}
