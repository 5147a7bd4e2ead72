/*
 * Holds three int counters with no logic; each defaults to zero until assigned.
 */
namespace DRANOREL.Entity
{
    public class AnlikBilgi
    {
        public int ToplamKisiSayisi { get; set; }
        public int DoluMasaSayisi { get; set; }
        public int BosMasaSayisi { get; set; }
    }
}
