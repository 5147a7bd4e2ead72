/*
 * Holds one row that pairs a nullable integer PARENTPRCREF with a DIVCODES string of at most 256
 * characters, under an integer key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_PRCLSTDIV
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? PARENTPRCREF { get; set; }

        [StringLength(256)]
        public string DIVCODES { get; set; }
    }
}
