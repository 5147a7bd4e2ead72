/*
 * An entity with one mapped property, the LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_GENMODP
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
