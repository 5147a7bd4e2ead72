/*
 * Declares LG_001_01_FICHEOBJECT, a partial entity keyed by int LOGICALREF that stores a binary
 * payload together with three nullable numbers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_FICHEOBJECT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? FICHEREF { get; set; }
        public short? FICHETYPE { get; set; }
        public short? OBJECTTYPE { get; set; }

        /// <summary>
        /// The image column type maps LDATA to a binary large-object column, and EF loads the whole
        /// array with every fetched row unless a query projects it out; null stores NULL.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
