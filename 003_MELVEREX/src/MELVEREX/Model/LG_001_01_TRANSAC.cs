/*
 * Carries one keyed row of dates and period values as plain get/set properties, with no validation
 * beyond the Key attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_TRANSAC
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// APPRDATES1 through APPRDATES20 are twenty separate properties, not an array, so code
        /// that walks them must name each one or use reflection; any of them may be null.
        /// </summary>
        public Nullable<System.DateTime> APPRDATES1 { get; set; }
        public Nullable<System.DateTime> APPRDATES2 { get; set; }
        public Nullable<System.DateTime> APPRDATES3 { get; set; }
        public Nullable<System.DateTime> APPRDATES4 { get; set; }
        public Nullable<System.DateTime> APPRDATES5 { get; set; }
        public Nullable<System.DateTime> APPRDATES6 { get; set; }
        public Nullable<System.DateTime> APPRDATES7 { get; set; }
        public Nullable<System.DateTime> APPRDATES8 { get; set; }
        public Nullable<System.DateTime> APPRDATES9 { get; set; }
        public Nullable<System.DateTime> APPRDATES10 { get; set; }
        public Nullable<System.DateTime> APPRDATES11 { get; set; }
        public Nullable<System.DateTime> APPRDATES12 { get; set; }
        public Nullable<System.DateTime> APPRDATES13 { get; set; }
        public Nullable<System.DateTime> APPRDATES14 { get; set; }
        public Nullable<System.DateTime> APPRDATES15 { get; set; }
        public Nullable<System.DateTime> APPRDATES16 { get; set; }
        public Nullable<System.DateTime> APPRDATES17 { get; set; }
        public Nullable<System.DateTime> APPRDATES18 { get; set; }
        public Nullable<System.DateTime> APPRDATES19 { get; set; }
        public Nullable<System.DateTime> APPRDATES20 { get; set; }
        public Nullable<System.DateTime> LASTJNDATE { get; set; }
        /// <summary>
        /// This is a nullable int, so reading .Value when no number is stored throws
        /// InvalidOperationException; HasValue or GetValueOrDefault avoids that.
        /// </summary>
        public Nullable<int> LASTJNUMBER { get; set; }
        /// <summary>
        /// A short holds -32768 to 32767, so casting a larger int such as 40000 in unchecked code
        /// wraps to -25536.
        /// </summary>
        public Nullable<short> PERIODNR { get; set; }
        /// <summary>
        /// Both bounds are nullable, and nothing here checks that PERIODBEGDATE comes before
        /// PERIODENDDATE.
        /// </summary>
        public Nullable<System.DateTime> PERIODBEGDATE { get; set; }
        public Nullable<System.DateTime> PERIODENDDATE { get; set; }
    }
}
