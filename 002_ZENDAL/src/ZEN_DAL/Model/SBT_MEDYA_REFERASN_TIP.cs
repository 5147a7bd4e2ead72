/*
 * A lookup row with an integer ID and its name text.
 */
namespace ZEN_DAL.Model
{
    public class SBT_MEDYA_REFERASN_TIP
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
