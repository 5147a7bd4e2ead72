/*
 * Maps a row for Entity Framework made of nullable references, line numbers and two double
 * amounts, keyed by LOGICALREF and without navigation properties.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_DSPLNOPCMPPG
    {
        [Key]
        public int LOGICALREF { get; set; }
        
        /// <summary>
        /// These ints are plain values because no ForeignKey attribute or navigation property links
        /// them, so any join to related rows is written by hand.
        /// </summary>
        public Nullable<int> PRODORDREF { get; set; }
        public Nullable<int> DISPLINEREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<short> DETLINE { get; set; }
        public Nullable<int> PARENTITEMREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<double> CONSUMPAMNT { get; set; }
        public Nullable<double> WASTEAMNT { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
    }
}
