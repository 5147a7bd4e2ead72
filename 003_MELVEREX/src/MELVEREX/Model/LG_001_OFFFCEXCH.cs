/*
 * Holds one row of nullable double figures keyed by LOGICALREF and linked through FICHEREF, each
 * field name ending in X. It stores figures only: no property is computed from another.
 * GROSSTOTALX, TOTALVATX and the other totals therefore stay whatever was last assigned or loaded,
 * even when related fields change.
 */
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OFFFCEXCH
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? FICHEREF { get; set; }
        /// <summary>
        /// All figures are double?, so a null field propagates through lifted arithmetic: 100.0 +
        /// null gives null, not 100.0. Code summing these must pick a default, for example with
        /// GetValueOrDefault().
        /// </summary>
        public double? ADDDISCOUNTSX { get; set; }
        public double? TOTALDISCOUNTSX { get; set; }
        public double? TOTALDISCOUNTEDX { get; set; }
        public double? ADDEXPENSESX { get; set; }
        public double? TOTALEXPENSESX { get; set; }
        public double? DISTEXPENSEX { get; set; }
        public double? TOTALDEPOZITOX { get; set; }
        public double? TOTALPROMOTIONSX { get; set; }
        public double? VATINCGROSSX { get; set; }
        public double? TOTALVATX { get; set; }
        public double? GROSSTOTALX { get; set; }
        public double? TOTALADDTAXX { get; set; }
        public double? TOTALEXADDTAXX { get; set; }
        public double? BAGKURX { get; set; }
        public double? STOPAJX { get; set; }
        public double? SSDFX { get; set; }
        public double? BORSAX { get; set; }
        public double? KOMISYONX { get; set; }
        public double? KOMKDVX { get; set; }
        public double? EK1X { get; set; }
        public double? EK2X { get; set; }
        public double? EK3X { get; set; }
        public double? EK4X { get; set; }
        public double? EK5X { get; set; }
        public double? TOTALSERVICESX { get; set; }
        public double? ADDEXPENSESVATX { get; set; }
        public double? TOTALEXPENSESVATX { get; set; }
    }
}
