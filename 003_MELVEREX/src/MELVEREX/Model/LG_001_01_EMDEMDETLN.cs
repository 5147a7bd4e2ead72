/*
 * Holds one record of this table as a property bag with no behaviour. LOGICALREF is the key, and
 * every other member is a nullable value, so a database NULL reads back as null rather than as 0
 * or a default date. The class is partial, so other parts may add members without editing this
 * one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EMDEMDETLN
    {
        /// <summary>
        /// Non-nullable int, so a new instance holds 0 here until a key is assigned or loaded;
        /// [Key] marks it as the entity key for data-annotation-aware mappers.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<short> LINENR { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> PREVLINEREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<short> BRANCH { get; set; }
        /// <summary>
        /// These are binary floating-point doubles, so rates and amounts such as 0.1 are stored
        /// only approximately; compare them with a tolerance rather than ==.
        /// </summary>
        public Nullable<double> DISTRATE { get; set; }
        public Nullable<double> CREDEBNET { get; set; }
        public Nullable<double> EMUCREDEBNET { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> TSIGN { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
    }
}
