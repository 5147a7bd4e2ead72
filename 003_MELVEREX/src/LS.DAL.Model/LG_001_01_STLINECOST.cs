/*
 * Entity class that maps one LG_001_01_STLINECOST row to an int key LOGICALREF, a nullable
 * STTRANSREF and a set of nullable double cost columns. It holds only auto-properties and has no
 * logic of its own, so the meaning of each value comes from the code that reads and writes it.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_STLINECOST
    {
        /// <summary>
        /// The DataAnnotations Key attribute marks LOGICALREF as the primary key for frameworks
        /// that read it, such as Entity Framework. As a non-nullable int, it is 0 on a new instance
        /// until set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// STTRANSREF is nullable, so a row can exist with no STTRANSREF value, and null is
        /// distinct from 0.
        /// </summary>
        public Nullable<int> STTRANSREF { get; set; }
        /// <summary>
        /// Every cost column is Nullable&lt;double&gt;, so null means no stored value rather than
        /// 0.0. C# lifted arithmetic also gives null if any operand is null.
        /// </summary>
        public Nullable<double> ROLLUPMATERIALCOST { get; set; }
        public Nullable<double> ROLLUPWSCOST { get; set; }
        public Nullable<double> ROLLUPLABORCOST { get; set; }
        public Nullable<double> ROLLUPOVERHCOST { get; set; }
        /// <summary>
        /// ROLLUPTOTALCOST is a stored column of its own. Nothing here computes it from the other
        /// rollup values, so it matches them only if the writing code keeps it so.
        /// </summary>
        public Nullable<double> ROLLUPTOTALCOST { get; set; }
        public Nullable<double> ROLLUPMATERIALRPCOST { get; set; }
        public Nullable<double> ROLLUPWSRPCOST { get; set; }
        public Nullable<double> ROLLUPLABORRPCOST { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOST { get; set; }
        public Nullable<double> ROLLUPTOTALRPCOST { get; set; }
        /// <summary>
        /// The ten G-numbered columns are separate properties, not an array, so code that works by
        /// index must map each number to its property by hand, e.g. 10 to ROLLUPOVERHCOSTG10.
        /// </summary>
        public Nullable<double> ROLLUPOVERHCOSTG1 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG2 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG3 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG4 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG5 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG6 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG7 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG8 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG9 { get; set; }
        public Nullable<double> ROLLUPOVERHCOSTG10 { get; set; }
        /// <summary>
        /// This second run of ten columns is indexed the same way, G1 to G10, with no shared
        /// storage between the two runs.
        /// </summary>
        public Nullable<double> ROLLUPOVERHRPCOSTG1 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG2 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG3 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG4 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG5 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG6 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG7 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG8 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG9 { get; set; }
        public Nullable<double> ROLLUPOVERHRPCOSTG10 { get; set; }
    }
}
