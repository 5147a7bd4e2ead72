/*
 * Carries one line with an integer UIMTCHTBLREF, a LINETYPE short, SERVICEREF and SERVICENO, a
 * double TAXRATE, a PROJECTREF and a BRANCH short.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UTILINVMTCHLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? LINETYPE { get; set; }
        public int? UIMTCHTBLREF { get; set; }
        public int? SERVICEREF { get; set; }

        [StringLength(25)]
        public string SERVICENO { get; set; }
        public double? TAXRATE { get; set; }
        public int? PROJECTREF { get; set; }
        public short? BRANCH { get; set; }

    }
}
