/*
 * An entity keyed solely by LOGICALREF through [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_QCLVAL
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
