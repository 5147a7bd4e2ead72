/*
 * A model whose one declared property is an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class MUSTERI_TALEP_DETAY
    {
        public int ID { get; set; }
    }
}
