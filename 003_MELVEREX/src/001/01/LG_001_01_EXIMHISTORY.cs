/*
 * Declares LG_001_01_EXIMHISTORY, a partial entity keyed by int LOGICALREF with eight nullable
 * int? or short? properties, no strings and no methods.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMHISTORY
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? EXIMINFOREF { get; set; }
        public short? SOURCETYPE { get; set; }
        public int? SOURCEREF { get; set; }
        public short? PROCESSNR { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
    }
}
