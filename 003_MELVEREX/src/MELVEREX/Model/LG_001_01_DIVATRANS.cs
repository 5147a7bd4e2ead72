/*
 * An entity declaring just LOGICALREF, flagged as its key by [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_DIVATRANS
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
