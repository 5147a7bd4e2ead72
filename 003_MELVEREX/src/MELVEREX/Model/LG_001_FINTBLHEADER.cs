/*
 * An entity holding just its LOGICALREF key property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_FINTBLHEADER
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
