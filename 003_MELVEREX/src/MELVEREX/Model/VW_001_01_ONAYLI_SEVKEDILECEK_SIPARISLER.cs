/*
 * An entity keyed solely by LOGICALREF through [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
