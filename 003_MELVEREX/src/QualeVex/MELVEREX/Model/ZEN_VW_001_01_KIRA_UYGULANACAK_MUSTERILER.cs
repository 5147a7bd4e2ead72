/*
 * Record keyed by the int LOGICALREF through an explicit Key attribute, with three strings capped
 * at 201, 17 and 11 characters.
 */
namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string DEFINITION_ { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string CODE { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(11)]
        public string SPECODE { get; set; }
    }
}
