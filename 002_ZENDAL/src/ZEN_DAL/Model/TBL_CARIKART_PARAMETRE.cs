/*
 * A model that declares nothing beyond an integer ID.
 */
namespace ZEN_DAL.Model
{
    public class TBL_CARIKART_PARAMETRE
    {
        public int ID { get; set; }
    }
}
