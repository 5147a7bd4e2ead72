/*
 * Plain entity for one row with key LOGICALREF and nullable short and int columns. LINEEXP is
 * capped at 121 characters and SESSIONCODE at 61, so a 122-character LINEEXP fails validation that
 * honours StringLength.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_LOG
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> LOGTYPE { get; set; }
        public Nullable<int> LINENR { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        [StringLength(121)]
        public string LINEEXP { get; set; }
        public Nullable<int> MSGNUM1 { get; set; }
        public Nullable<int> MSGNUM2 { get; set; }
        [StringLength(61)]
        public string SESSIONCODE { get; set; }
    }
}
