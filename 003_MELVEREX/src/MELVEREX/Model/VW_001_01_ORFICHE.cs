/*
 * An entity whose only mapped property is LOGICALREF, the key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_ORFICHE
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
