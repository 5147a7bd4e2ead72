/*
 * Data-only class keyed by LOGICALREF that holds three nullable Int32 references together with
 * SITEID, RECSTATUS, ORGLOGICREF and WFSTATUS.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_COPRDBOM
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int32> BOMMASTERREF { get; set; }
        public Nullable<Int32> BOMREVREF { get; set; }
        public Nullable<Int32> COPRODREF { get; set; }
        /// <summary>
        /// Int16 arithmetic lifts to int?, so SITEID + 1 must be cast back to short before it can
        /// be stored here.
        /// </summary>
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
        public Nullable<Int32> WFSTATUS { get; set; }
    }
}
