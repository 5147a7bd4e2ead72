/*
 * An entity whose one property is the LOGICALREF key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_RPR_GUNSONU
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
