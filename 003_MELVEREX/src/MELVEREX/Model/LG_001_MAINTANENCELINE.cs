/*
 * An entity keyed only by its LOGICALREF property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MAINTANENCELINE
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
