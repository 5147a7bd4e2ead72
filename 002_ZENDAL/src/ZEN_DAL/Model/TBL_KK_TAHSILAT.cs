/*
 * A model that declares one property, an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class TBL_KK_TAHSILAT
    {
        public int ID { get; set; }
    }
}
