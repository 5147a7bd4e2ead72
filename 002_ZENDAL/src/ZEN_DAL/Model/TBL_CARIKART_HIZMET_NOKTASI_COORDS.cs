/*
 * A model holding only its integer ID property.
 */
namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_HIZMET_NOKTASI_COORDS
    {
        public int ID { get; set; }
    }
}
