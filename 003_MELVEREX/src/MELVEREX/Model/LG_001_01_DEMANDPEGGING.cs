/*
 * An entity keyed only by LOGICALREF, marked as the key by [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_DEMANDPEGGING
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
