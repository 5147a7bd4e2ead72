/*
 * Plain data holder for one record with no behaviour of its own. It has a non-null int key, a
 * FICHENO string capped at 17 characters, and nullable dates, short codes, double amounts and int
 * references.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVENVAL
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> CALCDATE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> COSTMETHOD { get; set; }
        /// <summary>
        /// VALUEDEC and VALUEINC are independent nullable doubles. The class neither derives one
        /// from the other nor checks them, and null stays distinct from 0.
        /// </summary>
        public Nullable<double> VALUEDEC { get; set; }
        public Nullable<double> VALUEINC { get; set; }
        public Nullable<int> DEBITACCREF { get; set; }
        public Nullable<int> CREDITACCREF { get; set; }
        public Nullable<int> CROSSACCREF { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// CAPIBLOCK_CREADEDDATE must be referenced by exactly this spelling. The HOUR, MIN and SEC
        /// shorts after it are separate values that this class never combines with the date.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
    }
}
