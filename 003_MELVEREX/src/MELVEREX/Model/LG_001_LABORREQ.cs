/*
 * An entity keyed by LOGICALREF alone through [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_LABORREQ
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
