/*
 * Declares LG_001_01_GNTOTCSH, a partial entity keyed by int LOGICALREF; unlike GNTOTBN and
 * GNTOTCL it spells its short field TOTTYPE and has no BRANCH, so shared code cannot use one set
 * of names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_GNTOTCSH
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public short? TOTTYPE { get; set; }
        public double? DEBIT { get; set; }
        public double? CREDIT { get; set; }
    }
}
