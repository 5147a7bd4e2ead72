/*
 * An entity whose one property, LOGICALREF, is its key.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_LOGO_SIPARIS_DETAYLARI_DETAYLI
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
