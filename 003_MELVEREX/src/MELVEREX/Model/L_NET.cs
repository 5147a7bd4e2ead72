/*
 * Entity for one row with key LOGICALREF and a nullable int COUNTER. Its three strings have
 * different caps: LOCKSTR 41, SESSIONCODE 25 and PROGRAMNAME 129 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_NET
    {
		[Key]
        public int LOGICALREF { get; set; }
        [StringLength(41)]
        public string LOCKSTR { get; set; }
        public Nullable<int> COUNTER { get; set; }
        [StringLength(25)]
        public string SESSIONCODE { get; set; }
        [StringLength(129)]
        public string PROGRAMNAME { get; set; }
    }
}
