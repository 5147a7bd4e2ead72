/*
 * A lookup row that pairs an integer ID with its name, ADI.
 */
namespace ZEN_DAL.Model
{
    public class SBT_EXTERNAL_LOGIN_TYPE
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
