/*
 * Holds one row of three int? references, a date and fourteen numbered nullable doubles, COEFARR0
 * to COEFARR13. LOGICALREF is the key, and the class has no behaviour.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EMFLNINFCOEF
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<int> INVREF { get; set; }
        public Nullable<int> LINEREF { get; set; }
        public Nullable<System.DateTime> FICHEDATE { get; set; }
        /// <summary>
        /// The numbered values are separate properties, not an array, so reading the nth one means
        /// naming it, e.g. index 5 is COEFARR5. There is no COEFARR14.
        /// </summary>
        public Nullable<double> COEFARR0 { get; set; }
        public Nullable<double> COEFARR1 { get; set; }
        public Nullable<double> COEFARR2 { get; set; }
        public Nullable<double> COEFARR3 { get; set; }
        public Nullable<double> COEFARR4 { get; set; }
        public Nullable<double> COEFARR5 { get; set; }
        public Nullable<double> COEFARR6 { get; set; }
        public Nullable<double> COEFARR7 { get; set; }
        public Nullable<double> COEFARR8 { get; set; }
        public Nullable<double> COEFARR9 { get; set; }
        public Nullable<double> COEFARR10 { get; set; }
        public Nullable<double> COEFARR11 { get; set; }
        public Nullable<double> COEFARR12 { get; set; }
        public Nullable<double> COEFARR13 { get; set; }
    }
}
