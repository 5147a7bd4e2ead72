/*
 * Entity class for LG_001_01_STLINEEXCH rows: an int key LOGICALREF, a nullable TRANSREF and
 * nullable double amounts whose names end in X. It has no logic, so values pass through unchanged
 * between storage and callers.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_STLINEEXCH
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TRANSREF is nullable, so a row can carry no link, and null is not the same as 0.
        /// </summary>
        public Nullable<int> TRANSREF { get; set; }
        /// <summary>
        /// All amount columns are Nullable&lt;double&gt;, so a sum over them needs explicit null
        /// handling, because one null operand makes a lifted sum null.
        /// </summary>
        public Nullable<double> PRICEX { get; set; }
        public Nullable<double> TOTALX { get; set; }
        public Nullable<double> DISTCOSTX { get; set; }
        public Nullable<double> DISTDISCX { get; set; }
        public Nullable<double> DISTEXPX { get; set; }
        public Nullable<double> DISTPROMX { get; set; }
        public Nullable<double> VATAMNTX { get; set; }
        public Nullable<double> VATMATRAHX { get; set; }
        public Nullable<double> LINENETX { get; set; }
        public Nullable<double> DISTADDEXPX { get; set; }
        public Nullable<double> NETDISCAMNTX { get; set; }
        public Nullable<double> VATCALCDIFFX { get; set; }
        public Nullable<double> EUVATAMOUNTX { get; set; }
        public Nullable<double> ADDTAXAMOUNTX { get; set; }
        public Nullable<double> ADDTAXCONVFACTX { get; set; }
        public Nullable<double> ADDTAXDISCAMOUNTX { get; set; }
        public Nullable<double> EXADDTAXAMNTX { get; set; }
        public Nullable<double> EXADDTAXCONVFX { get; set; }
        public Nullable<double> ADDTAXVATMATRAHX { get; set; }
        public Nullable<double> DISTEXPVATX { get; set; }
    }
}
