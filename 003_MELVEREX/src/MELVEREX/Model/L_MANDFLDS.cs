/*
 * Describes one row as a flat entity: a key, short header columns and CAPTION, then twenty-five
 * DOCTYPE and twenty-five TRNTYPE short columns. These are followed by FIRMNR, five FRMSTRG
 * strings with FRMSTRCAP, LINEINFO and three MAND-prefixed shorts. Everything except the key is
 * nullable, and no member has logic, so the only checks come from the StringLength caps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_MANDFLDS
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> MODULENR { get; set; }
        /// <summary>
        /// LEVEL_ and NR are nullable shorts. LEVEL_ carries a trailing underscore in its name, so
        /// any code or expression naming it has to include the underscore.
        /// </summary>
        public Nullable<short> LEVEL_ { get; set; }
        public Nullable<short> NR { get; set; }
        [StringLength(51)]
        public string CAPTION { get; set; }
        public Nullable<short> MANDATORY { get; set; }
        /// <summary>
        /// DOCTYPE1 through DOCTYPE25 are twenty-five separate properties, not an array. Code
        /// reading them by position has to build the name, for example DOCTYPE7 for position 7, and
        /// stop at 25.
        /// </summary>
        public Nullable<short> DOCTYPE1 { get; set; }
        public Nullable<short> DOCTYPE2 { get; set; }
        public Nullable<short> DOCTYPE3 { get; set; }
        public Nullable<short> DOCTYPE4 { get; set; }
        public Nullable<short> DOCTYPE5 { get; set; }
        public Nullable<short> DOCTYPE6 { get; set; }
        public Nullable<short> DOCTYPE7 { get; set; }
        public Nullable<short> DOCTYPE8 { get; set; }
        public Nullable<short> DOCTYPE9 { get; set; }
        public Nullable<short> DOCTYPE10 { get; set; }
        public Nullable<short> DOCTYPE11 { get; set; }
        public Nullable<short> DOCTYPE12 { get; set; }
        public Nullable<short> DOCTYPE13 { get; set; }
        public Nullable<short> DOCTYPE14 { get; set; }
        public Nullable<short> DOCTYPE15 { get; set; }
        public Nullable<short> DOCTYPE16 { get; set; }
        public Nullable<short> DOCTYPE17 { get; set; }
        public Nullable<short> DOCTYPE18 { get; set; }
        public Nullable<short> DOCTYPE19 { get; set; }
        public Nullable<short> DOCTYPE20 { get; set; }
        public Nullable<short> DOCTYPE21 { get; set; }
        public Nullable<short> DOCTYPE22 { get; set; }
        public Nullable<short> DOCTYPE23 { get; set; }
        public Nullable<short> DOCTYPE24 { get; set; }
        public Nullable<short> DOCTYPE25 { get; set; }
        /// <summary>
        /// TRNTYPE1 through TRNTYPE25 mirror the DOCTYPE run in count and type, so one index from 1
        /// to 25 addresses one member of each run, such as DOCTYPE3 and TRNTYPE3.
        /// </summary>
        public Nullable<short> TRNTYPE1 { get; set; }
        public Nullable<short> TRNTYPE2 { get; set; }
        public Nullable<short> TRNTYPE3 { get; set; }
        public Nullable<short> TRNTYPE4 { get; set; }
        public Nullable<short> TRNTYPE5 { get; set; }
        public Nullable<short> TRNTYPE6 { get; set; }
        public Nullable<short> TRNTYPE7 { get; set; }
        public Nullable<short> TRNTYPE8 { get; set; }
        public Nullable<short> TRNTYPE9 { get; set; }
        public Nullable<short> TRNTYPE10 { get; set; }
        public Nullable<short> TRNTYPE11 { get; set; }
        public Nullable<short> TRNTYPE12 { get; set; }
        public Nullable<short> TRNTYPE13 { get; set; }
        public Nullable<short> TRNTYPE14 { get; set; }
        public Nullable<short> TRNTYPE15 { get; set; }
        public Nullable<short> TRNTYPE16 { get; set; }
        public Nullable<short> TRNTYPE17 { get; set; }
        public Nullable<short> TRNTYPE18 { get; set; }
        public Nullable<short> TRNTYPE19 { get; set; }
        public Nullable<short> TRNTYPE20 { get; set; }
        public Nullable<short> TRNTYPE21 { get; set; }
        public Nullable<short> TRNTYPE22 { get; set; }
        public Nullable<short> TRNTYPE23 { get; set; }
        public Nullable<short> TRNTYPE24 { get; set; }
        public Nullable<short> TRNTYPE25 { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        /// <summary>
        /// FRMSTRG1 through FRMSTRG5 are each capped at 255 characters, while FRMSTRCAP allows only
        /// 126. Copying a 200-character FRMSTRG value into FRMSTRCAP would therefore fail
        /// validation.
        /// </summary>
        [StringLength(255)]
        public string FRMSTRG1 { get; set; }
        [StringLength(255)]
        public string FRMSTRG2 { get; set; }
        [StringLength(255)]
        public string FRMSTRG3 { get; set; }
        [StringLength(255)]
        public string FRMSTRG4 { get; set; }
        [StringLength(255)]
        public string FRMSTRG5 { get; set; }
        [StringLength(126)]
        public string FRMSTRCAP { get; set; }
        /// <summary>
        /// LINEINFO shares the 255-character cap of the FRMSTRG columns.
        /// </summary>
        [StringLength(255)]
        public string LINEINFO { get; set; }
        /// <summary>
        /// MANDMINLEN and MANDMAXLEN are independent nullable shorts, and nothing in the class
        /// keeps MANDMINLEN at or below MANDMAXLEN.
        /// </summary>
        public Nullable<short> MANDMINLEN { get; set; }
        public Nullable<short> MANDMAXLEN { get; set; }
        public Nullable<short> MANDVALUETYPE { get; set; }
    }
}
