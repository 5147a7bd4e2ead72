/*
 * Entity Framework entity pairing a WSATTRIBASGNREF with a WSATTRIBVALREF through two nullable
 * ints and a key.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WSATTVAS
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? WSATTRIBASGNREF { get; set; }

        public int? WSATTRIBVALREF { get; set; }
    }
}
