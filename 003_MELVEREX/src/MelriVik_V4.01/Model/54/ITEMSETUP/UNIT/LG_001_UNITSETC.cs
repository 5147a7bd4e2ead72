/*
 * Pairs PARENTUSREF with CHILDUSREF and two nullable double factors. No attribute constrains the
 * factors, so zero, negative or NaN values are accepted.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UNITSETC
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? PARENTUSREF { get; set; }
        public int? CHILDUSREF { get; set; }
        public double? CONVFACT1 { get; set; }
        public double? CONVFACT2 { get; set; }
    }
}
