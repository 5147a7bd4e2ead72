/*
 * Holds one row joining OPREQREF and OVHDREF with a FORMULA string of up to 121 characters, an
 * AMOUNT and a WHENHAPPEN value. The formula is stored as text and never evaluated here.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OPREQACTIVITY
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? OPREQREF { get; set; }
        public int? OVHDREF { get; set; }
        [StringLength(121)]
        public string FORMULA { get; set; }
        public double? AMOUNT { get; set; }
        public short? WHENHAPPEN { get; set; }
    }
}
