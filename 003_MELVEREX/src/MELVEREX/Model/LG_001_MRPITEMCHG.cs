/*
 * Holds one row of three nullable integer references, ITEMREF, PARITEMREF and VARIANTREF, under an
 * integer key, with no behaviour of its own.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPITEMCHG
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? PARITEMREF { get; set; }
        public int? VARIANTREF { get; set; }
    }
}
