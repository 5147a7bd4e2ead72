/*
 * A model with nothing but an integer ID property.
 */
namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_HIZMET_KATEGORI
    {
        public int ID { get; set; }
    }
}
