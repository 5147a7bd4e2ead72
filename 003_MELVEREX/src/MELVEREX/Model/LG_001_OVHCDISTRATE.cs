/*
 * Holds one DISTRATE double alongside CARDREF, COSTPRDREF and CENTERREF references. The class does
 * not make that combination unique.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OVHCDISTRATE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public int? COSTPRDREF { get; set; }
        public int? CENTERREF { get; set; }
        public double? DISTRATE { get; set; }
    }
}
