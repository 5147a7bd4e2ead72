/*
 * Holds one link row with a PARENTTYPE/PARENTREF pair and a CHILDTYPE/CHILDREF pair, plus item,
 * unit, amount, period and header references. The class resolves neither reference.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPPEGGING
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? PARENTTYPE { get; set; }
        public int? PARENTREF { get; set; }
        public short? CHILDTYPE { get; set; }
        public int? CHILDREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? UNITREF { get; set; }
        public double? AMOUNT { get; set; }
        public int? ORDPERIOD { get; set; }
        public int? HEADERREF { get; set; }
        public int? VARIANTREF { get; set; }
    }
}
