/*
 * Holds one row of three values: an int [Key], a CPHCODE of at most 9 characters and a CNAME of at
 * most 51. Like L_FAREGEXPC, it uses no Nullable or DateTime and so has no System import.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CTYCODES
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }
        [StringLength(9)]
        public string CPHCODE
        {
            get;
            set;
        }
        [StringLength(51)]
        public string CNAME
        {
            get;
            set;
        }
    }
}
