/*
 * Holds one keyed row of references, cost figures and short flags as plain nullable properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ACTOVRHDDIST
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> EXPCENTERREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> OVHDCLNREF { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        /// <summary>
        /// PARENTREF is a plain nullable int, and no navigation property or foreign-key attribute
        /// links it to another row here.
        /// </summary>
        public Nullable<int> PARENTREF { get; set; }
        /// <summary>
        /// TOTAL and RDTOTAL are separate stored doubles, and neither is computed from the other in
        /// this class.
        /// </summary>
        public Nullable<double> TOTAL { get; set; }
        public Nullable<double> RDTOTAL { get; set; }
        public Nullable<double> REALCAPACITY { get; set; }
        public Nullable<double> ACTUNITCOST { get; set; }
        public Nullable<int> POSTEDPRDREF { get; set; }
        public Nullable<double> LOADRATE { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> TYP { get; set; }
    }
}
