/*
 * An entity declaring just LOGICALREF as its [Key] property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_M120_CLCARD
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
