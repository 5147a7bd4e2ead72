/*
 * An entity whose only declared member is the LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LV_001_01_GNTOTCL
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
