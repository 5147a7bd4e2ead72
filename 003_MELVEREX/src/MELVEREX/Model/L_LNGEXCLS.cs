/*
 * Maps one row with the integer key LOGICALREF and nullable int and short columns. FIELDCONT is
 * capped at 129 characters. The class has no behaviour, and each nullable column can round-trip a
 * database NULL.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_LNGEXCLS
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> DOCID { get; set; }
        public Nullable<int> DOCREF { get; set; }
        public Nullable<int> FIELDID { get; set; }
        public Nullable<short> LANGID { get; set; }
        [StringLength(129)]
        public string FIELDCONT { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
