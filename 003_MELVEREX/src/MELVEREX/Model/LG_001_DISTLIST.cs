/*
 * Maps a table of entries to an EF6 entity with a short user number and three strings whose caps
 * of 51, 25 and 51 characters are validated on save.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_DISTLIST
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? TSUSERNR { get; set; }

        [StringLength(51)]
        public string TSNAME { get; set; }

        [StringLength(25)]
        public string TSLOGOADR { get; set; }

        [StringLength(51)]
        public string TSMAILADR { get; set; }
    }
}
