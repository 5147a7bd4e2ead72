/*
 * Holds one row tying a SRVREF to a UNITLINEREF with a line number and a PRIORITY, all nullable,
 * keyed on LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SRVUNITA
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? SRVREF { get; set; }
        public short? LINENR { get; set; }
        public int? UNITLINEREF { get; set; }
        public short? PRIORITY { get; set; }
    }
}
