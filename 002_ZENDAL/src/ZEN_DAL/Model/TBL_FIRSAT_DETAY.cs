/*
 * A model holding only an integer ID property.
 */
namespace ZEN_DAL.Model
{
    public class TBL_FIRSAT_DETAY
    {
        public int ID { get; set; }
    }
}
