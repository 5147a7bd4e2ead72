/*
 * An entity holding only its LOGICALREF key, marked [Key].
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_PRCLIST_SON_SATIS
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
