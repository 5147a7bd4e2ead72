/*
 * Entity Framework entity keyed by LOGICALREF with 25-character NAME and SURNAME, an 11-character
 * TELONE and two nullable short status flags.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_SMSUSER
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string NAME { get; set; }

        [StringLength(25)]
        public string SURNAME { get; set; }

        [StringLength(11)]
        public string TELONE { get; set; }

        public short? ACTIVESTATUS { get; set; }

        public short? SUPPLIERCONFIRMED { get; set; }
    }
}
