/*
 * Maps an L_BRWSSTAT row with a lone int key LOGICALREF, which EF6 treats as identity. The other
 * columns are nullable shorts plus the int CURREF, and any of them may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class L_BRWSSTAT
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? OWNER { get; set; }

        public short? BRWNR { get; set; }

        public short? DOCTYPE { get; set; }

        public short? ACTIVATED { get; set; }

        public int? CURREF { get; set; }

        public short? IDXNR { get; set; }

        public short? STATTYPE { get; set; }
    }
}
