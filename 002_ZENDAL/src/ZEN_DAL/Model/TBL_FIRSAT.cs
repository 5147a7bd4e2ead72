/*
 * A model whose one declared property is an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class TBL_FIRSAT
    {
        public int ID { get; set; }
    }
}
