/*
 * A lookup row matching an integer ID to the name ADI.
 */
namespace ZEN_DAL.Model
{
    public class SBT_MUHASEBE_DURUM
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
