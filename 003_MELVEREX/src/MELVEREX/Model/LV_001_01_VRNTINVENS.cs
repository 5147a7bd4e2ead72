/*
 * An entity with LOGICALREF, marked [Key], as its one property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LV_001_01_VRNTINVENS
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
