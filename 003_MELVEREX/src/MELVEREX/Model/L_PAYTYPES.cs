/*
 * Entity with key LOGICALREF, a CODE capped at 13 characters, and NAME and NAME2 capped at 51.
 * Only the key is a value type, so it alone can never be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_PAYTYPES
    {
		[Key]
        public int LOGICALREF { get; set; }
        [StringLength(13)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
    }
}
