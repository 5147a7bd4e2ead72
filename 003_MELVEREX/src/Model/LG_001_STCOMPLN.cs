/*
 * Holds one component line under an STCREF: amount, price, percentage and LOSTFACTOR as double?,
 * plus unit, variant and other references, keyed on LOGICALREF; the class derives nothing from
 * these numbers.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_STCOMPLN
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? STCREF { get; set; }
        public double? AMNT { get; set; }
        public double? PRICE { get; set; }
        public double? PERC { get; set; }
        public int? MAINCREF { get; set; }
        public short? LINENO_ { get; set; }
        public double? LOSTFACTOR { get; set; }
        public short? SOURCEINDEX { get; set; }
        public int? UOMREF { get; set; }
        public short? CARDTYPE { get; set; }
        public short? DEPARTMENT { get; set; }
        public int? QPROFCREF { get; set; }
        public int? VRNTREF { get; set; }
    }
}
