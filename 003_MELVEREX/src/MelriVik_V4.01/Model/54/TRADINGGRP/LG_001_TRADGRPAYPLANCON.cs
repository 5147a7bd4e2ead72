/*
 * Pairs integer TRDGRPREF and PAYPLANREF values with a LINENR short, declaring no relation to
 * other classes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TRADGRPAYPLANCON
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? LINENR { get; set; }

        public int? TRDGRPREF { get; set; }

        public int? PAYPLANREF { get; set; }
    }
}
