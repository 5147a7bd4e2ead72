/*
 * Holds one transaction row linking PRODORDREF, WORKORDREF, OVHDCLNREF and OPACTIVITYREF with type
 * values, begin and end dates, and AMOUNT, UNITCOST, TOTAL and RDTOTAL figures. TOTAL is stored,
 * not computed: setting AMOUNT to 4 and UNITCOST to 2.5 leaves TOTAL unchanged rather than making
 * it 10.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OVHDTRANS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? PRODORDREF { get; set; }
        public int? WORKORDREF { get; set; }
        public int? OVHDCLNREF { get; set; }
        public int? OPACTIVITYREF { get; set; }
        public short? ACCOUNTED { get; set; }
        public short? ACTIVITY { get; set; }
        public short? TRANTYPE { get; set; }
        public DateTime? TRANBEGDATE { get; set; }
        public DateTime? TRANENDDATE { get; set; }
        public double? AMOUNT { get; set; }
        public double? UNITCOST { get; set; }
        public double? TOTAL { get; set; }
        public double? RDTOTAL { get; set; }
        public short? CREATEDBYACT { get; set; }
        public short? TYP { get; set; }
    }
}
