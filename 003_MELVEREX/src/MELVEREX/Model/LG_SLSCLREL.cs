/*
 * Maps an Entity Framework row that ties a CSTVNDREF value to a SALESMANREF value through plain
 * nullable ints with no navigation properties, so EF enforces no relation between them.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSCLREL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> CSTVNDREF { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
