/*
 * Holds one row under an int [Key] with a USERNR short, a REPID int, a FIRMNR short and three
 * nullable short ALLOW settings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DYNREPUSRR
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> USERNR { get; set; }
        /// <summary>
        /// Same int? type as REPID on L_DYNREP, so values carry across without a cast, though no
        /// relationship is declared.
        /// </summary>
        public Nullable<int> REPID { get; set; }
        public Nullable<short> ALLOWCUSTDSGN { get; set; }
        public Nullable<short> ALLOWCUSTDSGNSEL { get; set; }
        public Nullable<short> ALLOWUSEREPORT { get; set; }
        public Nullable<short> FIRMNR { get; set; }
    }
}
