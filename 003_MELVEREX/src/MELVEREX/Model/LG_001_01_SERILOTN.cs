/*
 * An entity declaring only LOGICALREF, which [Key] makes its key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_SERILOTN
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
