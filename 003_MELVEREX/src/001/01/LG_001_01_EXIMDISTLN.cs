/*
 * Declares LG_001_01_EXIMDISTLN, a partial entity keyed by int LOGICALREF, with every other
 * property a nullable number or date and no string fields, so it carries no length rules.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMDISTLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? SRVREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public short? SOURCEINDEX { get; set; }
        public int? EXIMINFOREF { get; set; }
        /// <summary>
        /// EXIMDISTFCREF has the same int type as the key of LG_001_01_EXIMDISTFC, but with no
        /// navigation property or ForeignKey attribute EF models it as a plain scalar column, and
        /// nothing in this class keeps it pointing at an existing row.
        /// </summary>
        public int? EXIMDISTFCREF { get; set; }
        public short? PROCESSNR { get; set; }
        public int? SRVTRANSREF { get; set; }
        public short? LINENR { get; set; }
        public short? SRVDISTTYPE { get; set; }
        public double? DISTTOTAL { get; set; }
        public int? SRVACCREF { get; set; }
        public int? SRVCENTERREF { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public short? FICHETYPE { get; set; }
        public double? DISTTOTALUFRS { get; set; }
    }
}
