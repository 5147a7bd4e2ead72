/*
 * An entity whose one property, LOGICALREF, serves as the key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MARKET
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
