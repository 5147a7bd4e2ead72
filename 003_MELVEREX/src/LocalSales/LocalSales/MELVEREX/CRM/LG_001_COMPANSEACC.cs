/*
 * Data-only class keyed by LOGICALREF, holding two nullable Int32 references and two nullable
 * Int16 codes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_COMPANSEACC
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int32> CARDREF { get; set; }
        public Nullable<Int32> ACCOUNTREF { get; set; }
        /// <summary>
        /// Null means no value was set, and reading .Value on it then throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<Int16> TRNTYPE { get; set; }
        public Nullable<Int16> MIRRORACC { get; set; }
    }
}
