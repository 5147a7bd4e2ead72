/*
 * Holds one row that pairs a VALUE_ with a SCORE under two nullable references and a line number;
 * both numbers are double?, so comparisons on them face floating-point rounding and null must be
 * handled before arithmetic.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SPEVALLNSCORE
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? SPEVALCRREF { get; set; }
        public int? SPEVALCRLNREF { get; set; }
        public short? VALUETYPE { get; set; }
        public double? VALUE_ { get; set; }
        public double? SCORE { get; set; }
        [StringLength(51)]
        public string VALUEDESC { get; set; }
        public short? LINENO_ { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
    }
}
