/*
 * Maps one settings row for Entity Framework: forty numbered TRANSTYPE shorts, four numbered
 * EINVTYPE shorts, other nullable shorts and two 51-character strings, keyed by LOGICALREF.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EBOOKPARAMS
    {
        [Key]
        public int LOGICALREF { get; set; }
        
        /// <summary>
        /// Nothing in this class makes the LINENR and MODULENR pair unique, since only LOGICALREF
        /// is a key here.
        /// </summary>
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> MODULENR { get; set; }
        /// <summary>
        /// TRANSTYPE1 to TRANSTYPE40 are separate properties, not a collection, so code that loops
        /// over them must name each one or use reflection. For example, the third entry is
        /// TRANSTYPE3, and there is no TRANSTYPE41 to write to.
        /// </summary>
        public Nullable<short> TRANSTYPE1 { get; set; }
        public Nullable<short> TRANSTYPE2 { get; set; }
        public Nullable<short> TRANSTYPE3 { get; set; }
        public Nullable<short> TRANSTYPE4 { get; set; }
        public Nullable<short> TRANSTYPE5 { get; set; }
        public Nullable<short> TRANSTYPE6 { get; set; }
        public Nullable<short> TRANSTYPE7 { get; set; }
        public Nullable<short> TRANSTYPE8 { get; set; }
        public Nullable<short> TRANSTYPE9 { get; set; }
        public Nullable<short> TRANSTYPE10 { get; set; }
        public Nullable<short> TRANSTYPE11 { get; set; }
        public Nullable<short> TRANSTYPE12 { get; set; }
        public Nullable<short> TRANSTYPE13 { get; set; }
        public Nullable<short> TRANSTYPE14 { get; set; }
        public Nullable<short> TRANSTYPE15 { get; set; }
        public Nullable<short> TRANSTYPE16 { get; set; }
        public Nullable<short> TRANSTYPE17 { get; set; }
        public Nullable<short> TRANSTYPE18 { get; set; }
        public Nullable<short> TRANSTYPE19 { get; set; }
        public Nullable<short> TRANSTYPE20 { get; set; }
        public Nullable<short> TRANSTYPE21 { get; set; }
        public Nullable<short> TRANSTYPE22 { get; set; }
        public Nullable<short> TRANSTYPE23 { get; set; }
        public Nullable<short> TRANSTYPE24 { get; set; }
        public Nullable<short> TRANSTYPE25 { get; set; }
        public Nullable<short> TRANSTYPE26 { get; set; }
        public Nullable<short> TRANSTYPE27 { get; set; }
        public Nullable<short> TRANSTYPE28 { get; set; }
        public Nullable<short> TRANSTYPE29 { get; set; }
        public Nullable<short> TRANSTYPE30 { get; set; }
        public Nullable<short> TRANSTYPE31 { get; set; }
        public Nullable<short> TRANSTYPE32 { get; set; }
        public Nullable<short> TRANSTYPE33 { get; set; }
        public Nullable<short> TRANSTYPE34 { get; set; }
        public Nullable<short> TRANSTYPE35 { get; set; }
        public Nullable<short> TRANSTYPE36 { get; set; }
        public Nullable<short> TRANSTYPE37 { get; set; }
        public Nullable<short> TRANSTYPE38 { get; set; }
        public Nullable<short> TRANSTYPE39 { get; set; }
        public Nullable<short> TRANSTYPE40 { get; set; }
        /// <summary>
        /// EINVTYPE1 to EINVTYPE4 follow the same numbered pattern, with four slots.
        /// </summary>
        public Nullable<short> EINVTYPE1 { get; set; }
        public Nullable<short> EINVTYPE2 { get; set; }
        public Nullable<short> EINVTYPE3 { get; set; }
        public Nullable<short> EINVTYPE4 { get; set; }
        /// <summary>
        /// Both are nullable shorts, so a null reads as absent and callers choose a default, for
        /// example GetValueOrDefault, which gives 0.
        /// </summary>
        public Nullable<short> DOCNOFOREBOOK { get; set; }
        public Nullable<short> DOCDATEFOREBOOK { get; set; }
        /// <summary>
        /// DOCEXP and PAYMTHD each accept up to 51 characters, and a 52-character value fails
        /// Entity Framework validation on SaveChanges.
        /// </summary>
        [StringLength(51)]
        public string DOCEXP { get; set; }
        [StringLength(51)]
        public string PAYMTHD { get; set; }
    }
}
