/*
 * A model whose only declared property is an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_CALISMA_SAATLERI
    {
        public int ID { get; set; }
    }
}
