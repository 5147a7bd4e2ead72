/*
 * Data holder that pairs an int with a string; it has no behavior.
 */
namespace DRANOREL.Entity
{
    public class AkilliMasaMessageEnt
    {
        public int MesajTipi { get; set; }
        public string Mesaj { get; set; }
    }
}
