/*
 * Holds one row pairing a CARDREF with an ACCOUNTREF under a short TYP value, keyed by LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OVRHDACCREF
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public int? ACCOUNTREF { get; set; }
        public short? TYP { get; set; }
    }
}
