/*
 * Defines a TYP-keyed row that carries two extra nullable dates and three numbered
 * DISTRESERVED/ONVEHICLE pairs alongside the stock and variant references.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_STINVTOT_V4
    {
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> INVENNO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<System.DateTime> DORDGODATE { get; set; }
        public Nullable<System.DateTime> DORDRETURNDATE { get; set; }
        /// <summary>
        /// Types differ across the numbered members. DISTRESERVED1, DISTRESERVED2, ONVEHICLE2 and
        /// ONVEHICLE3 are double?, while ONVEHICLE1 and DISTRESERVED3 are int?. Moving a double?
        /// into either of those needs an explicit, truncating cast, so 2.7 becomes 2.
        /// </summary>
        public Nullable<double> DISTRESERVED1 { get; set; }
        public Nullable<int> ONVEHICLE1 { get; set; }
        public Nullable<double> DISTRESERVED2 { get; set; }
        public Nullable<double> ONVEHICLE2 { get; set; }
        public Nullable<int> DISTRESERVED3 { get; set; }
        public Nullable<double> ONVEHICLE3 { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 TYP { get; set; }
        public Nullable<Int64> CNT { get; set; }
    }
}
