/*
 * Holds one row keyed by LOGICALREF with a nullable SPEVALCRREF int, a line number, CODE and NAME
 * strings, and a FORMULA string.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPEVALCRLN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SPEVALCRREF { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> CRTYPE { get; set; }
        /// <summary>
        /// FORMULA is stored as text of up to 251 characters; nothing in this class parses or
        /// evaluates it.
        /// </summary>
        [StringLength(251)]
        public string FORMULA { get; set; }
    }
}
