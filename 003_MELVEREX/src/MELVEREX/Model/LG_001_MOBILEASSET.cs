/*
 * An entity declaring one [Key] property named LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MOBILEASSET
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
