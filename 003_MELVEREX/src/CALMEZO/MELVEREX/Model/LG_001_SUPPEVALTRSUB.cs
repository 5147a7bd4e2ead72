/*
 * Holds one row with an int key, ten nullable int REF columns, a line number, and nullable double
 * WEIGHT and SCORE. The REF values carry no attribute or navigation property, so keeping them
 * consistent with other rows falls to the code that writes them.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPEVALTRSUB
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SPEVALFICHEREF { get; set; }
        public Nullable<int> SPEVALTRANSREF { get; set; }
        public Nullable<int> SPEVALTRSETREF { get; set; }
        public Nullable<int> SPEVALCRSETREF { get; set; }
        public Nullable<int> SPEVALCRSETLNREF { get; set; }
        public Nullable<int> SPEVALCRREF { get; set; }
        public Nullable<int> SPEVALCRLNREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<double> WEIGHT { get; set; }
        public Nullable<double> SCORE { get; set; }
    }
}
