/*
 * Holds one row with an int [Key], a 25-character RCODE and a 51-character RDEF. It has no
 * Nullable types, so it needs no System import.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_FAREGEXPC
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string RCODE { get; set; }
        [StringLength(51)]
        public string RDEF { get; set; }
    }
}
