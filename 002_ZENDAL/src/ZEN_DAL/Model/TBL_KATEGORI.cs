/*
 * A category row: an integer ID and its ADI name.
 */
namespace ZEN_DAL.Model
{
    public class TBL_KATEGORI
    {
        public int ID { get; set; }
        public string ADI { get; set; }
    }
}
