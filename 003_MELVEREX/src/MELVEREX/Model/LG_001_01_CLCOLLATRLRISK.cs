/*
 * Maps a database row to an Entity Framework entity keyed by LOGICALREF. Apart from the key, every
 * property is a nullable short, int or double, and the class only carries values between a query
 * or SaveChanges and its caller without computing any of them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_01_CLCOLLATRLRISK
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLCARDREF { get; set; }
        public Nullable<short> RISKTYPE { get; set; }
        public Nullable<short> RISKOVER { get; set; }
        public Nullable<short> ORDRISKOVER { get; set; }
        public Nullable<short> DESPRISKOVER { get; set; }
        public Nullable<short> USEREPRISK { get; set; }
        /// <summary>
        /// Totals come in pairs, one plain and one with a REP prefix. They are independent
        /// properties, so updating one of a pair leaves the other unchanged unless the caller sets
        /// it too.
        /// </summary>
        public Nullable<double> PCOLLATRLTOTAL { get; set; }
        public Nullable<double> REPPCOLLATRLTOTAL { get; set; }
        public Nullable<double> SCOLLATRLTOTAL { get; set; }
        public Nullable<double> REPSCOLLATRLTOTAL { get; set; }
        public Nullable<double> RISKTOTAL { get; set; }
        public Nullable<double> REPRISKTOTAL { get; set; }
        public Nullable<double> DESPRISKTOTAL { get; set; }
        public Nullable<double> REPDESPRISKTOTAL { get; set; }
        /// <summary>
        /// RISKLIMIT and RISKBALANCED are stored values. The class never compares a total with its
        /// limit, so any such check lies with the code that reads them.
        /// </summary>
        public Nullable<double> RISKLIMIT { get; set; }
        public Nullable<double> REPRISKLIMIT { get; set; }
        public Nullable<double> RISKBALANCED { get; set; }
        public Nullable<double> REPRISKBALANCED { get; set; }
        public Nullable<double> ORDRISKTOTAL { get; set; }
        public Nullable<double> REPORDRISKTOTAL { get; set; }
        public Nullable<double> ORDRISKTOTALSUGG { get; set; }
        public Nullable<double> REPORDRISKTOTALSUGG { get; set; }
        public Nullable<double> RISKFACTOR { get; set; }
        public Nullable<short> SEPARATECSRISKTOTAL { get; set; }
        public Nullable<short> CSRISKOVER { get; set; }
        public Nullable<double> CSRISKTOTAL { get; set; }
        public Nullable<double> REPCSRISKTOTAL { get; set; }
    }
}
