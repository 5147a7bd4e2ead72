/*
 * Declares LG_001_01_IMPSRVREL, a partial entity keyed by int LOGICALREF with three nullable
 * columns and no relations or methods.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_IMPSRVREL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? SRVCRDREF { get; set; }
        public int? INVOICEREF { get; set; }
        public short? DISTTYPE { get; set; }
    }
}
