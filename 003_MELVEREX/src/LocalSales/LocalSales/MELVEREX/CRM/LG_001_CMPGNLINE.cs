/*
 * Data-only class keyed by LOGICALREF. Its CONDITION and FORMULA texts, up to 251 characters each,
 * sit beside nullable Int32 references and Int16 type values, and nothing here evaluates those
 * texts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CMPGNLINE
    {
        /// <summary>
        /// A non-nullable Int32, so a new instance holds 0 until this is set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int32> CAMPCARDREF { get; set; }
        public Nullable<Int16> LINENR { get; set; }
        public Nullable<Int16> LINETYPE { get; set; }
        public Nullable<Int16> APPLYTYPE { get; set; }
        [StringLength(25)]
        public string CONDITEMCODE { get; set; }
        /// <summary>
        /// Stored as plain text; this class neither parses nor checks the content, and validation
        /// checks only its length.
        /// </summary>
        [StringLength(251)]
        public string CONDITION { get; set; }
        [StringLength(251)]
        public string FORMULA { get; set; }
        public Nullable<Int32> ITEMREF { get; set; }
        public Nullable<Int32> USREF { get; set; }
        public Nullable<Int32> UOMREF { get; set; }
        public Nullable<Int16> PROMISCLASS { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        public Nullable<Int32> ACCOUNTREF { get; set; }
        public Nullable<Int32> CENTERREF { get; set; }
        public Nullable<Int32> VARIANTREF { get; set; }
        public Nullable<Int32> PAYDEFREF { get; set; }
    }
}
