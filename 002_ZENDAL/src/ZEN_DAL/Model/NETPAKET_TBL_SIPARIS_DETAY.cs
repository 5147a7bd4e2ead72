/*
 * A model that carries nothing beyond its integer ID property.
 */
namespace ZEN_DAL.Model
{
    public class NETPAKET_TBL_SIPARIS_DETAY
    {
        public int ID { get; set; }
    }
}
