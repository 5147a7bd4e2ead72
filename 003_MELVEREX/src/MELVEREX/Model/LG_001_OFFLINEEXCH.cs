/*
 * Holds one row of nullable double line figures keyed by LOGICALREF and linked through TRANSREF,
 * each field name ending in X. No property derives from another, so LINENETX and VATAMNTX are not
 * recomputed when PRICEX or TOTALX change. Keeping them consistent is up to whatever code fills
 * the object.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OFFLINEEXCH
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? TRANSREF { get; set; }
        /// <summary>
        /// Being double?, these values carry binary rounding error, so comparing a recomputed
        /// figure with a stored one needs a tolerance rather than ==.
        /// </summary>
        public double? PRICEX { get; set; }
        public double? TOTALX { get; set; }
        public double? DISTCOSTX { get; set; }
        public double? DISTDISCX { get; set; }
        public double? DISTEXPX { get; set; }
        public double? DISTPROMX { get; set; }
        public double? VATAMNTX { get; set; }
        public double? VATMATRAHX { get; set; }
        public double? LINENETX { get; set; }
        public double? DISTADDEXPX { get; set; }
        public double? NETDISCAMNTX { get; set; }
        public double? VATCALCDIFFX { get; set; }
        public double? EUVATAMOUNTX { get; set; }
        public double? ADDTAXAMOUNTX { get; set; }
        public double? ADDTAXCONVFACTX { get; set; }
        public double? ADDTAXDISCAMOUNTX { get; set; }
        public double? EXADDTAXAMNTX { get; set; }
        public double? EXADDTAXCONVFX { get; set; }
        public double? ADDTAXVATMATRAHX { get; set; }
        public double? DISTEXPVATX { get; set; }
    }
}
