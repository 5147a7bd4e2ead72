/*
 * An entity keyed only by LOGICALREF through the [Key] attribute.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_PACKAGEFCLN
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
