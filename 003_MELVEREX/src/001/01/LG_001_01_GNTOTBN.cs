/*
 * Declares LG_001_01_GNTOTBN, a partial entity keyed by int LOGICALREF with nullable DEBIT and
 * CREDIT doubles; it has the same property names and types as LG_001_01_GNTOTCL but is a separate
 * type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_GNTOTBN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public short? TOTTYP { get; set; }
        public double? DEBIT { get; set; }
        public double? CREDIT { get; set; }
        public short? BRANCH { get; set; }
    }
}
