/*
 * A model that declares one property, its integer ID.
 */
namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_DEMO
    {
        public int ID { get; set; }
    }
}
