/*
 * Joins VEHICLEREF, CLCARDREF and SHIPINFOREF integers with a DAYNR, a CANGO short, and
 * SHIPBEGTIME and SHIPENDTIME integers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_VEHICLECLSHIP
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? VEHICLEREF { get; set; }

        public int? CLCARDREF { get; set; }

        public int? SHIPINFOREF { get; set; }

        public short? DAYNR { get; set; }
        /// <summary>
        /// Start and end are separate int? values, and nothing here requires the start to come
        /// before the end.
        /// </summary>
        public int? SHIPBEGTIME { get; set; }
        public int? SHIPENDTIME { get; set; }
        public short? CANGO { get; set; }
        public short? LINENR { get; set; }
    }
}
