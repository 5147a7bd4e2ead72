/*
 * Entity Framework entity keyed by LOGICALREF with a 13-character SCODE, two 51-character
 * descriptions, a short PRICELEVEL and a 13-character EDICODE. All columns except the key are
 * nullable.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_SHPTYPES
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(13)]
        public string SCODE { get; set; }

        [StringLength(51)]
        public string SDEF { get; set; }

        [StringLength(51)]
        public string SDEF2 { get; set; }

        public short? PRICELEVEL { get; set; }

        [StringLength(13)]
        public string EDICODE { get; set; }
    }
}
