/*
 * Data-only class keyed by LOGICALREF, with no behavior of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CLINTEL
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int32> CLIENTREF { get; set; }
        public Nullable<Int16> LINENUM { get; set; }
        /// <summary>
        /// The setter accepts any length; only validators that read this attribute reject a
        /// 52-character value.
        /// </summary>
        [StringLength(51)]
        public string INTELLINE { get; set; }
    }
}
