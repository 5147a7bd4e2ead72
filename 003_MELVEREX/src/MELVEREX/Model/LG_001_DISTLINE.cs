/*
 * Maps a table of lines to an EF6 entity holding DISTTEMPREF, ITEMREF, VARIANTREF, a double
 * DISTFACT and a short LINENO_, all nullable except the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_DISTLINE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? DISTTEMPREF { get; set; }

        public int? ITEMREF { get; set; }

        public double? DISTFACT { get; set; }

        public short? LINENO_ { get; set; }

        public int? VARIANTREF { get; set; }
    }
}
