/*
 * Holds one row of ROLENR, OBJTYP, APPID, MDLID and OBJID under a LOGICALREF key; all are
 * nullable, OBJID as an int and the rest as shorts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIROLEOBJ
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> ROLENR { get; set; }
        public Nullable<short> OBJTYP { get; set; }
        public Nullable<short> APPID { get; set; }
        public Nullable<short> MDLID { get; set; }
        public Nullable<int> OBJID { get; set; }
    }
}
