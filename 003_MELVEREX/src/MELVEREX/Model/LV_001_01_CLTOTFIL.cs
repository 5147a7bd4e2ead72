/*
 * Maps one row as an Entity Framework code-first entity holding DEBIT and CREDIT totals for a
 * CARDREF, keyed further by YEAR_, MONTH_ and BRANCH.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_CLTOTFIL
    {
        /// <summary>
        /// The key is LOGICALREF then TOTTYP by Column Order, so TOTTYP tells apart rows that share
        /// a LOGICALREF, and the store generates neither.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TOTTYP { get; set; }
        public Nullable<int> MONTH_ { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        public Nullable<short> BRANCH { get; set; }
    }
}
