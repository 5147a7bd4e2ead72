/*
 * An entity whose only mapped property is its LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_DIIBLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
