/*
 * Defines a row class keyed by a caller-supplied LOGICALREF. All other members are nullable, so an
 * unset ORDERED or SHIPPED is null, not zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_SRVNUMS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public Nullable<int> INVENNO { get; set; }
        public Nullable<int> DURATION { get; set; }
        public Nullable<double> ORDERED { get; set; }
        public Nullable<double> SHIPPED { get; set; }
        public Nullable<System.DateTime> LASTTRDATE { get; set; }
    }
}
