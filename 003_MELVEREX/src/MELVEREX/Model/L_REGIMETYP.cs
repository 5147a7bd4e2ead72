/*
 * Entity with key LOGICALREF, CODE capped at 13 characters and DEF at 251. It also has nullable
 * SITEID, RECSTATUS and ORGLOGICREF columns typed as in L_POSTCODE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_REGIMETYP
    {
		[Key]
        public int LOGICALREF { get; set; }
        [StringLength(13)]
        public string CODE { get; set; }
        [StringLength(251)]
        public string DEF { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
