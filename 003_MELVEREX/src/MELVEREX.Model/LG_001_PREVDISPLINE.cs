/*
 * Holds one row of nullable integer references, a short line number, a short type and two nullable
 * doubles under an integer key, as plain auto-properties with no logic or checks.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_PREVDISPLINE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? PRODORDREF { get; set; }

        public int? DISPLINEREF { get; set; }

        public int? PREVLINEREF { get; set; }

        public double? OVERLAPPER { get; set; }

        public short? LINENR { get; set; }

        public short? OVERLAPTYPE { get; set; }

        public double? OVERLAPAMNT { get; set; }
    }
}
