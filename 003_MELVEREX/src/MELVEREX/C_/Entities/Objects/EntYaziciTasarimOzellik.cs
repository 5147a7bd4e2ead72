/*
 * Holds layout integers and an Etiket string. Kalin is an int rather than a bool, and EtiketKonum
 * uses the coded values listed on it.
 */
namespace MELVEREX.Entities.Objects
{
    public class EntYaziciTasarimOzellik
    {
        public int MaxUzunluk { get; set; }
        public int SatirSayisi { get; set; }
        public int Konum { get; set; }
        public int Kalin { get; set; }
        public string Etiket { get; set; }
        /// <summary>
        /// 0 None,1-Left,2-Right,3-Top,4-Bottom
        /// </summary>
        public int EtiketKonum { get; set; }
    }
}
