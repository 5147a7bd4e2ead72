/*
 * An entity with just a LOGICALREF property marked [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_LNOPASGN
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
