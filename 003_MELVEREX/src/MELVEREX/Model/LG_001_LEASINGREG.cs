/*
 * An entity declaring nothing but LOGICALREF as its key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_LEASINGREG
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
