/*
 * Holds one row with an int [Key], a nullable short TYP, a 25-character CODE, a 51-character NAME
 * and an int? CNTRNR.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_FACULTY
    {
        [Key]
        public int LOGICALREF
        {
            get;
            set;
        }
        public Nullable<short> TYP { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        /// <summary>
        /// Same int? type as CNTRNR on L_CUSTOM, with no relationship declared.
        /// </summary>
        public Nullable<int> CNTRNR { get; set; }
    }
}
