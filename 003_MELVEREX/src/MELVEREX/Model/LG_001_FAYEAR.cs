/*
 * An entity keyed only by LOGICALREF, marked with [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_FAYEAR
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
