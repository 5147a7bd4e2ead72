/*
 * Holds one keyed row of references, a double factor and a line number as plain nullable
 * properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ACCDISTTEMPLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> DISTTEMPREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        /// <summary>
        /// DISTFACT is a double with no range check here.
        /// </summary>
        public Nullable<double> DISTFACT { get; set; }
        public Nullable<short> LINENR { get; set; }
    }
}
