/*
 * Maps one row as an Entity Framework code-first entity holding a dated transaction line for a
 * CLIENTREF, with AMOUNT, DEBIT, CREDIT and TRNET doubles and short code fields.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_CLEKSTRE
    {
        /// <summary>
        /// Unlike LV_001_01_CLFLINE, this key has no DatabaseGenerated attribute, so EF's
        /// convention for a single int key treats it as store-generated and leaves it out of
        /// inserts.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        [StringLength(17)]
        public string TRANNO { get; set; }
        public Nullable<short> TRCODE { get; set; }
        [StringLength(51)]
        public string LINEEXP { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<int> FTIME { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRNET { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
    }
}
