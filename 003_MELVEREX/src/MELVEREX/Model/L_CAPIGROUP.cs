/*
 * Maps one group row: a LOGICALREF key, nullable short NR and SUPERFLG, and a NAME of at most 21
 * characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIGROUP
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> NR { get; set; }
        [StringLength(21)]
        public string NAME { get; set; }
        public Nullable<short> SUPERFLG { get; set; }
    }
}
