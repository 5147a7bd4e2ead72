/*
 * Entity Framework entity keyed by LOGICALREF pairing short INFOTYP, NR and FROMWHERE codes with a
 * 201-character DESCRIPTION and a binary LDATA column stored as SQL Server image.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_STATUSINFO
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? INFOTYP { get; set; }

        public short? NR { get; set; }

        [StringLength(201)]
        public string DESCRIPTION { get; set; }

        public short? FROMWHERE { get; set; }

        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }

    }
}
