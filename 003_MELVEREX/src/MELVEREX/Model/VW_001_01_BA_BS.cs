/*
 * An entity keyed only by LOGICALREF, marked with [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_BA_BS
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
