/*
 * An entity holding only LOGICALREF, flagged by [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MBLINFOGROUP
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
