/*
 * Holds one row pairing a WSREF with a CAUSEREF and two short? flags, AFFECTSCOST and AFFECTSPLAN,
 * keyed on LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STOPASGN
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? WSREF { get; set; }
        public int? CAUSEREF { get; set; }
        public short? AFFECTSCOST { get; set; }
        public short? AFFECTSPLAN { get; set; }
    }
}
