/*
 * Maps one row that pairs CARIKART_ID with PERSONEL_ID, with a virtual navigation to the related
 * TBL_CARIKART.
 */
namespace ZEN_DAL.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class TBL_CARIKART_PERSONEL
    {
        public int ID { get; set; }
        public int CARIKART_ID { get; set; }
        public int PERSONEL_ID { get; set; }
    
        public virtual TBL_CARIKART TBL_CARIKART { get; set; }
    }
}
