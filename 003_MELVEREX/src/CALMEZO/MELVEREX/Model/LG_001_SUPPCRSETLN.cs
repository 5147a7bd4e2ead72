/*
 * Holds one row with an int key and nullable columns only; SPEVALCRSETREF and SPEVALCRREF are
 * plain ints with no navigation property or foreign-key attribute, so any link to other rows is
 * kept by the code that fills them.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPCRSETLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SPEVALCRSETREF { get; set; }
        public Nullable<int> SPEVALCRREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<double> WEIGHT { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
    }
}
