/*
 * Entity Framework entity for a coded, named row keyed by LOGICALREF, with two 41-character
 * address lines and a nullable int CNTRNR. The length limits are checked by EF validation on save.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_SCHOOL
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? TYP { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        [StringLength(41)]
        public string ADDR1 { get; set; }

        [StringLength(41)]
        public string ADDR2 { get; set; }

        public int? CNTRNR { get; set; }
    }
}
