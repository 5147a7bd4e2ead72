/*
 * Declares LG_001_01_FCACCREF, a partial entity keyed by int LOGICALREF whose eight other
 * properties are nullable int? or short? columns, with no length rules and no relations.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_FCACCREF
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? FICHEREF { get; set; }
        public short? TYP { get; set; }
        public int? WSREF { get; set; }
        public int? ACCOUNTREF { get; set; }
        public int? CENTERREF { get; set; }
        public int? OVHDREF { get; set; }
        public int? STREF { get; set; }
        public short? OVHDTRANTYP { get; set; }
    }
}
