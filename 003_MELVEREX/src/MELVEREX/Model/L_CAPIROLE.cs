/*
 * Maps one role row: a LOGICALREF key, a nullable short NR, a NAME up to 51 characters and a
 * CUSTTABLE up to 31.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIROLE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> NR { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(31)]
        public string CUSTTABLE { get; set; }
    }
}
