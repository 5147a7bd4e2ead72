/*
 * Holds one nullable ROLENR and TASKID pair under a LOGICALREF key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIROLETASK
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> ROLENR { get; set; }
        public Nullable<int> TASKID { get; set; }
    }
}
