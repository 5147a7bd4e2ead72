/*
 * Maps one row as an Entity Framework code-first entity of totals for an ACCOUNTREF by YEAR_,
 * MONTH_, BRANCH, DEPARTMENT and CURRTYP. Its key spans seven non-nullable int columns, and the
 * store generates none of them: LOGICALREF, TRANCOUNT, TOTTYPE, DEBITREM, CREDITREM, DEBITINFL and
 * CREDITINFL.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_EMUHTOT
    {
        /// <summary>
        /// Column Order fixes the key sequence, so Find needs all seven values in order, as
        /// Find(logicalref, trancount, tottype, debitrem, creditrem, debitinfl, creditinfl). Rows
        /// that differ in any one part, such as DEBITREM 0 versus 1, are separate entities.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TRANCOUNT { get; set; }
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TOTTYPE { get; set; }
        public Nullable<int> MONTH_ { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DEBITREM { get; set; }
        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int CREDITREM { get; set; }
        [Key]
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DEBITINFL { get; set; }
        [Key]
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int CREDITINFL { get; set; }
        public Nullable<int> YEAR_ { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<double> DEBITRESRV { get; set; }
        public Nullable<double> CREDITRESRV { get; set; }
        public Nullable<int> CURRTYP { get; set; }
    }
}
