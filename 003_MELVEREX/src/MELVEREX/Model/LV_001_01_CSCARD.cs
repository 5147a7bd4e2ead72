/*
 * Maps one row as an Entity Framework code-first entity with PORTFOYNO, SERINO, NEWSERINO, OWING
 * and BANKNAME strings, DUEDATE and SETDATE dates, a TOTAL double and a ROLLREF int.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LV_001_01_CSCARD
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None this single int key is sent as set on insert instead
        /// of being treated as identity.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        [StringLength(9)]
        public string PORTFOYNO { get; set; }
        [StringLength(25)]
        public string SERINO { get; set; }
        [StringLength(31)]
        public string NEWSERINO { get; set; }
        [StringLength(201)]
        public string OWING { get; set; }
        public Nullable<System.DateTime> DUEDATE { get; set; }
        [StringLength(21)]
        public string BANKNAME { get; set; }
        public Nullable<double> TOTAL { get; set; }
        public Nullable<System.DateTime> SETDATE { get; set; }
        public Nullable<int> ROLLREF { get; set; }
    }
}
