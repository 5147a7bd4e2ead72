/*
 * A lookup row of an integer ID and its ADI name.
 */
namespace ZEN_DAL.Model
{
    public class SBT_YORUM_TUR
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
