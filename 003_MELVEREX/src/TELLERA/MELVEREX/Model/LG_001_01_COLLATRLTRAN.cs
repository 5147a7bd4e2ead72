/*
 * Plain record type with an int key and twenty nullable columns of dates, references and short
 * codes. It has no strings, no methods and no validation attributes beyond the key.
 */
using System;
using System.ComponentModel.DataAnnotations; using System.Data.Entity.ModelConfiguration;

namespace MELVEREX.Model
{
    
    public class LG_001_01_COLLATRLTRAN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        /// <summary>
        /// COLLCARDREF and COLLROLLREF are bare nullable ints with no navigation property, so this
        /// class neither loads nor checks any matching record.
        /// </summary>
        public Nullable<int> COLLCARDREF { get; set; }
        public Nullable<int> COLLROLLREF { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> PROCTYPE { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<int> CLCARDREF { get; set; }
        public Nullable<int> BANKREF { get; set; }
        /// <summary>
        /// STATNO and LINENO_ are shorts with a top value of 32767, and incrementing past it wraps
        /// to -32768 in an unchecked context.
        /// </summary>
        public Nullable<short> STATNO { get; set; }
        public Nullable<short> LINENO_ { get; set; }
        public Nullable<int> ACCREF { get; set; }
        public Nullable<int> COSTREF { get; set; }
        public Nullable<int> CRSACCREF { get; set; }
        public Nullable<int> CRSCOSTREF { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
