/*
 * Holds one row with an int key, a nullable SPEVALFICHEREF, a FICHENO of at most 17 characters,
 * dates, nullable CLIENTREF, ITEMREF, VARIANTREF and SPEVALCRSETREF ints, a nullable double SCORE
 * and a GUID string.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPEVALTRANS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SPEVALFICHEREF { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> TIME_ { get; set; }
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> SPEVALCRSETREF { get; set; }
        /// <summary>
        /// SCORE is a nullable double with no range set here, so null stays distinct from a score
        /// of 0.
        /// </summary>
        public Nullable<double> SCORE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
