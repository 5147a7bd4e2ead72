/*
 * Maps one row as an Entity Framework code-first entity holding a numbered line for a CLIENTREF,
 * with its date, FTIME, transaction number, and DEBIT and CREDIT doubles.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_CLFLINE
    {
        /// <summary>
        /// DatabaseGeneratedOption.None turns off EF's identity convention for this single int key,
        /// so inserts send LOGICALREF as set, or the default 0 if nothing sets it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(201)]
        public string LINEEXP { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        [StringLength(17)]
        public string TRANNO { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<int> FTIME { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
    }
}
