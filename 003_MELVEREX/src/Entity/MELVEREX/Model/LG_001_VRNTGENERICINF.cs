/*
 * Entity Framework entity pairing a TYP, CARDREF and ITEMREF with a binary LDATA payload; the
 * class only carries data.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_VRNTGENERICINF
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? TYP { get; set; }

        public int? CARDREF { get; set; }

        public int? ITEMREF { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        /// <summary>
        /// The image column type stores LDATA as raw bytes with no declared length cap, and the
        /// whole array loads with the row, so queries not needing it can project it away.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
