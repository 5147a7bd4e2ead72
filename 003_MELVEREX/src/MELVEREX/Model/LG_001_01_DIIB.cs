/*
 * An entity with one property, the LOGICALREF key given by [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_DIIB
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
