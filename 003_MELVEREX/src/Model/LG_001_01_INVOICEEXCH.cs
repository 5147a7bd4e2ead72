/*
 * Plain data holder for one record with no methods or conversions. It is keyed by LOGICALREF and
 * points at another record through the nullable FICHEREF value, and every other property is a
 * nullable double.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVOICEEXCH
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// FICHEREF is a bare nullable int with no navigation property. Null means no link is
        /// recorded, and matching it to another record's LOGICALREF is left to the caller.
        /// </summary>
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<double> ADDDISCOUNTSX { get; set; }
        public Nullable<double> TOTALDISCOUNTSX { get; set; }
        public Nullable<double> TOTALDISCOUNTEDX { get; set; }
        public Nullable<double> ADDEXPENSESX { get; set; }
        public Nullable<double> TOTALEXPENSESX { get; set; }
        public Nullable<double> DISTEXPENSEX { get; set; }
        public Nullable<double> TOTALDEPOZITOX { get; set; }
        public Nullable<double> TOTALPROMOTIONSX { get; set; }
        public Nullable<double> VATINCGROSSX { get; set; }
        public Nullable<double> TOTALVATX { get; set; }
        public Nullable<double> GROSSTOTALX { get; set; }
        public Nullable<double> TOTALADDTAXX { get; set; }
        public Nullable<double> TOTALEXADDTAXX { get; set; }
        /// <summary>
        /// BAGKURX through EK5X are independent nullable doubles. No total in this class is
        /// computed from them, and null stays distinct from 0.
        /// </summary>
        public Nullable<double> BAGKURX { get; set; }
        public Nullable<double> STOPAJX { get; set; }
        public Nullable<double> SSDFX { get; set; }
        public Nullable<double> BORSAX { get; set; }
        public Nullable<double> KOMISYONX { get; set; }
        public Nullable<double> KOMKDVX { get; set; }
        public Nullable<double> EK1X { get; set; }
        public Nullable<double> EK2X { get; set; }
        public Nullable<double> EK3X { get; set; }
        public Nullable<double> EK4X { get; set; }
        public Nullable<double> EK5X { get; set; }
        public Nullable<double> TOTALSERVICESX { get; set; }
        public Nullable<double> ADDEXPENSESVATX { get; set; }
        public Nullable<double> TOTALEXPENSESVATX { get; set; }
    }
}
