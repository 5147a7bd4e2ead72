/*
 * An entity with LOGICALREF as its only, [Key]-marked property.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_ZENPOS_TERAZI_DOSYASI_EXCELI_HAZIRLA
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
