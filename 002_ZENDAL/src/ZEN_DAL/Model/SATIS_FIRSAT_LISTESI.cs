/*
 * A model holding only an integer ID and no other values.
 */
namespace ZEN_DAL.Model
{
    public class SATIS_FIRSAT_LISTESI
    {
        public int ID { get; set; }
    }
}
