/*
 * An entity keyed only by LOGICALREF via [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_SERILOT
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
