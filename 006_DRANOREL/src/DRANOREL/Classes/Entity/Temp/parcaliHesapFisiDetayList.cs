/*
 * Holds a single pair, with dID as a long and oM as a decimal.
 */
namespace DRANOREL.Entity
{
    public class parcaliHesapFisiDetayList
    {
        public long dID { get; set; }
        public decimal oM { get; set; }
    }
}
