/*
 * Entity Framework entity linking a WFROLEREF to a WFUSERNR at a LINENR, with nullable columns and
 * no logic.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WFLOWROLELN
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? LINENR { get; set; }

        public int? WFROLEREF { get; set; }

        public short? WFUSERNR { get; set; }
    }
}
