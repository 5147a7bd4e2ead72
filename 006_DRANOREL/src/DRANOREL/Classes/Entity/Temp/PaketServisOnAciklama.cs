/*
 * Four fields; two are byte, so values above 255 cannot be stored in them.
 */
namespace DRANOREL.Entity
{
    public class PaketServisOnAciklama
    {
        public int adresSecimi { get; set; }
        public byte odemeTipi { get; set; }
        public string aciklama { get; set; }
        public byte paketTuru { get; set; }
    }
}
