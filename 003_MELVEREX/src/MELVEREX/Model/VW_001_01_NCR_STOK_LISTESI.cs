/*
 * An entity with nothing but the LOGICALREF key property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_NCR_STOK_LISTESI
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
