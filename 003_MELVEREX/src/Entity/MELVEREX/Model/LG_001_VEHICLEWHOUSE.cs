/*
 * Entity Framework entity holding one keyed row of VEHICLEREF, WHOUSENR, DAYNR, SHIPBEGTIME,
 * SHIPENDTIME and LINENR; every column except LOGICALREF is nullable, and the class has no logic.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_VEHICLEWHOUSE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? VEHICLEREF { get; set; }

        public short? WHOUSENR { get; set; }

        public short? DAYNR { get; set; }

        public int? SHIPBEGTIME { get; set; }

        public int? SHIPENDTIME { get; set; }

        public short? LINENR { get; set; }
    }
}
