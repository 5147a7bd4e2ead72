/*
 * An entity keyed solely by LOGICALREF through the [Key] attribute.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result
    {
        [Key]
        public int LOGICALREF { get; set; }
    }
}
