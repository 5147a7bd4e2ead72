/*
 * Declares LG_001_01_EXIMDISTPEG, a partial entity keyed by int LOGICALREF whose other properties
 * are nullable ints, shorts and doubles, with no strings and no methods.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMDISTPEG
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? EXIMINFOREF { get; set; }
        /// <summary>
        /// EXIMDISTFCREF and EXIMDISTLNREF are plain int? columns whose type matches the keys of
        /// LG_001_01_EXIMDISTFC and LG_001_01_EXIMDISTLN; the model holds no relation, so reading
        /// the related rows takes a separate query or a join on these values.
        /// </summary>
        public int? EXIMDISTFCREF { get; set; }
        public int? EXIMDISTLNREF { get; set; }
        public short? PROCESSNR { get; set; }
        public int? SRVTRANSREF { get; set; }
        public int? STTRANSREF { get; set; }
        public short? LINENR { get; set; }
        public int? ITEMREF { get; set; }
        public double? TOTALAMNT { get; set; }
        public double? UNITPRICE { get; set; }
        public double? UNITRPPRICE { get; set; }
        public double? ADDEXPENSE { get; set; }
        public double? ADDRPEXPENSE { get; set; }
        /// <summary>
        /// ISDISTRIBUTED is a short? and not a bool, so it can hold any value from -32768 to 32767
        /// or null, and code reading it has to compare it with a number.
        /// </summary>
        public short? ISDISTRIBUTED { get; set; }
        public double? DISTRATE { get; set; }
        public double? DISTTOTAL { get; set; }
        public int? STACCREF { get; set; }
        public int? STCENTERREF { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public double? IMPPRICE { get; set; }
        public int? VARIANTREF { get; set; }
        public double? ADDEXPENSEUFRS { get; set; }
        public double? ADDRPEXPENSEUFRS { get; set; }
        public double? DISTTOTALUFRS { get; set; }
    }
}
