/*
 * Defines a TYP-keyed row with the same members as LV_001_01_STINVTOT_V3, except that ACTPORDER
 * and ACTSORDER are int? rather than double?.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_STINVTOT_V5
    {
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> INVENNO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<double> RESERVED { get; set; }
        /// <summary>
        /// Because these are int?, they hold whole numbers only. Assigning a double? such as 3.9
        /// needs an explicit cast and yields 3.
        /// </summary>
        public Nullable<int> ACTPORDER { get; set; }
        public Nullable<int> ACTSORDER { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<short> STATUS { get; set; }
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 TYP { get; set; }
        public Nullable<Int64> CNT { get; set; }
    }
}
