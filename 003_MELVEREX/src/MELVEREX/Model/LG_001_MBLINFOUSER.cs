/*
 * An entity with the LOGICALREF key as its only property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MBLINFOUSER
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
