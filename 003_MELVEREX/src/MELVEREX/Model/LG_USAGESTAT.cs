using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_USAGESTAT
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// OBJHASHID and USAGECOUNT are nullable. Incrementing a null count with ++ leaves it null.
        /// </summary>
        public Nullable<int> OBJHASHID { get; set; }
        public Nullable<int> USAGECOUNT { get; set; }
        public Nullable<short> OBJTYPE { get; set; }
        [StringLength(51)]
        public string OBJNAME { get; set; }
    }
}
