/*
 * Holds one table row as plain properties: LOGICALREF is the key and every other column is
 * nullable, with no logic of its own.
 */
using System;
namespace MELVEREX.Model
{
    public class LG_001_01_TMPACASGN
    {
        /// <summary>
        /// The key is a non-nullable int, so a new instance starts with LOGICALREF 0 until it is
        /// assigned.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> DIIBLINEREF { get; set; }
        public Nullable<int> INVEXIMLINEREF { get; set; }
        public Nullable<double> CLSDAMOUNT { get; set; }
        public Nullable<int> CLSDUOMREF { get; set; }
        public Nullable<int> CLSDUSREF { get; set; }
        public Nullable<double> CLSDTOTAL { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
