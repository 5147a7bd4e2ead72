/*
 * Entity Framework entity keyed by LOGICALREF that stores a 201-character INFO text with a
 * nullable int USERNR.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_TEXTFAV
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(201)]
        public string INFO { get; set; }

        public int? USERNR { get; set; }
    }
}
