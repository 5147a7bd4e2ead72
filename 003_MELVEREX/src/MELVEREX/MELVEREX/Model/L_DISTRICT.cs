using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DISTRICT
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TOWNNR is an int? with no relationship declared. NAME and NAME2 share the same
        /// 51-character cap.
        /// </summary>
        public Nullable<int> TOWNNR { get; set; }
        [StringLength(13)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
        [StringLength(37)]
        public string NETFLAG { get; set; }
    }
}
