/*
 * An entity with nothing but its LOGICALREF key property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_PRDCOST
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
