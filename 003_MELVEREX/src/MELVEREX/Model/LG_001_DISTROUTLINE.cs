/*
 * Maps route lines to an EF6 entity. DISTROUTREF and the short LINENR place a line, SALESMANREF is
 * a plain int, and the B and E groups hold country, city, town and district codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_DISTROUTLINE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? DISTROUTREF { get; set; }

        public short? LINENR { get; set; }

        public int? SALESMANREF { get; set; }

        /// <summary>
        /// Each of the eight codes is only length-checked at 13 characters; nothing requires a B
        /// code to pair with or precede its E counterpart.
        /// </summary>
        [StringLength(13)]
        public string BCOUNTRYCODE { get; set; }

        [StringLength(13)]
        public string BCITYCODE { get; set; }

        [StringLength(13)]
        public string BTOWNCODE { get; set; }

        [StringLength(13)]
        public string BDISTRICTCODE { get; set; }

        [StringLength(13)]
        public string ECOUNTRYCODE { get; set; }

        [StringLength(13)]
        public string ECITYCODE { get; set; }

        [StringLength(13)]
        public string ETOWNCODE { get; set; }

        [StringLength(13)]
        public string EDISTRICTCODE { get; set; }
    }
}
