/*
 * Holds one keyed row with length-limited codes, a date range and nullable flags as plain
 * properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_ABUDGETPRD
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// StringLength(25) makes DataAnnotations validation reject a CODE of 26 or more
        /// characters, while a null CODE passes that check.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are not checked against each other in this class.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> SUBPRDNUM { get; set; }
        public Nullable<short> SUBPRDTYPE { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
    }
}
