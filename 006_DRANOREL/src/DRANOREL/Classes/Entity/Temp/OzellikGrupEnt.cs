/*
 * A feature group reduced to its ID and name.
 */
namespace DRANOREL.Entity
{
    public class OzellikGrupEnt
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
