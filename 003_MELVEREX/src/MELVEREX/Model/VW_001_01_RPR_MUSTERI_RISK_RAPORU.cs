/*
 * An entity with one [Key] property, LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class VW_001_01_RPR_MUSTERI_RISK_RAPORU
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
