/*
 * Entity Framework entity pairing a WSREF with a WSATTRIBREF through two nullable ints and a key.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WSATTASG
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? WSREF { get; set; }

        public int? WSATTRIBREF { get; set; }
    }
}
