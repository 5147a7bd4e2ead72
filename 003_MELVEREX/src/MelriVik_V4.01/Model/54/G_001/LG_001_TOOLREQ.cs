/*
 * Pairs integer OPREQREF, TOOLREF and UOMREF values with a LINENO_ position and a nullable double
 * AMOUNT, with no logic of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TOOLREQ
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? OPREQREF { get; set; }
        public int? LINENO_ { get; set; }
        public int? TOOLREF { get; set; }
        public double? AMOUNT { get; set; }
        public int? UOMREF { get; set; }
    }
}
