/*
 * Entity Framework entity keyed by LOGICALREF that stores a binary LDATA payload, as SQL Server
 * image, alongside short USERNR and TYP codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_USERBLOBTABLE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? USERNR { get; set; }

        public short? TYP { get; set; }

        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
