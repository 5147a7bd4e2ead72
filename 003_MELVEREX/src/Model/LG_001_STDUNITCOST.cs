/*
 * Holds one unit cost row for a card picked by CARDTYPE and CARDREF in a PERIODREF and FACTORYNR,
 * with the cost stored three ways alongside TRCURR, TRRATE and REPORTRATE. The class keeps all
 * three as given and does not derive one from another through the rates.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STDUNITCOST
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public short? CARDTYPE { get; set; }
        public int? CARDREF { get; set; }
        public int? PERIODREF { get; set; }
        public short? FACTORYNR { get; set; }
        public double? UNITCOST { get; set; }
        public double? REPUNITCOST { get; set; }
        public double? TRUNITCOST { get; set; }
        public short? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? REPORTRATE { get; set; }
        public int? LINENO_ { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
    }
}
