/*
 * Maps one row as an Entity Framework code-first entity whose key combines LOGICALREF and
 * LINETYPE, with line amounts in nullable DEBIT and CREDIT doubles.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_BNFLINE
    {
        /// <summary>
        /// Both key parts use DatabaseGeneratedOption.None, so EF sends them as given. Column Order
        /// puts LOGICALREF first and LINETYPE second, which is the order Find expects its arguments
        /// in.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> BANKPROCTYPE { get; set; }
        public Nullable<short> LINENR { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(201)]
        public string LINEEXP { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<double> DEBIT { get; set; }
        public Nullable<double> CREDIT { get; set; }
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LINETYPE { get; set; }
    }
}
