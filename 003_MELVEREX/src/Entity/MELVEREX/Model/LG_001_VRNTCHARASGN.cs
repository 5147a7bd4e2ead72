/*
 * Entity Framework entity tying ITEMREF and VARIANTREF to CHARCODEREF and CHARVALREF, with the
 * site, record-status and origin columns shared by other entities here; it is a plain property
 * bag.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_VRNTCHARASGN
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? ITEMREF { get; set; }

        public int? VARIANTREF { get; set; }

        public int? CHARCODEREF { get; set; }

        public int? CHARVALREF { get; set; }

        public short? LINENR { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        /// <summary>
        /// StringLength caps ORGLOGOID at 25 characters, and a longer value fails Entity Framework
        /// validation instead of being truncated.
        /// </summary>
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
    }
}
