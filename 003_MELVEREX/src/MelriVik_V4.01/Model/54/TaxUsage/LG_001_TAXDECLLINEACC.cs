/*
 * Links integer TAXDECLHDREF, TAXDECLLNREF and ACCOUNTREF values to a FIELDNR short and an
 * ISSUBACC short, with no logic or declared relations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TAXDECLLINEACC
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? TAXDECLHDREF { get; set; }
        public int? TAXDECLLNREF { get; set; }
        public int? ACCOUNTREF { get; set; }
        public short? FIELDNR { get; set; }
        public short? ISSUBACC { get; set; }
    }
}
