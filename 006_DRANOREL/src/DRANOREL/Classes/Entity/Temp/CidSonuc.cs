/*
 * Holds two strings and a double; the double defaults to zero.
 */
namespace DRANOREL.Entity
{
    public class CidSonuc
    {
        public string Numara { get; set; }
        public string HatNo { get; set; }
        public double KonusmaSuresi { get; set; }
    }
}
