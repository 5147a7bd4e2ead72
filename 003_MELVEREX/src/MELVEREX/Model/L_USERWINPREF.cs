/*
 * Entity Framework entity keyed by LOGICALREF storing a nullable short TYP with USERNR and FORMID.
 * Nothing here makes the USERNR and FORMID pair unique.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_USERWINPREF
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? USERNR { get; set; }

        public short? FORMID { get; set; }

        public short? TYP { get; set; }
    }
}
