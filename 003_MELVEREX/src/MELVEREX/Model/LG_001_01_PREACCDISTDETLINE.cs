/*
 * An entity whose one property, LOGICALREF, is marked [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_PREACCDISTDETLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
