/*
 * A model that declares one property, an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class MMX_PAGE
    {
        public int ID { get; set; }
    }
}
