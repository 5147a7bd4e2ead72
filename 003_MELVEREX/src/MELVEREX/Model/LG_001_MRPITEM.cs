/*
 * Holds one row with nullable integer references HEADERREF, ITEMREF and VARIANTREF and a nullable
 * short CHANGED value, with no logic.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPITEM
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? HEADERREF { get; set; }
        public int? ITEMREF { get; set; }
        public short? CHANGED { get; set; }
        public int? VARIANTREF { get; set; }
    }
}
