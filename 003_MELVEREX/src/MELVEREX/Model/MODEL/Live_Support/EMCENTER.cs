/*
 * Maps a coded row for Entity Framework with bounded text fields, flags, references and audit
 * columns, keyed by LOGICALREF.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EMCENTER
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CODE allows 17 characters, and SPECODE and CYPHCODE allow 11 each; these limits are
        /// enforced during validation, not when the property is set.
        /// </summary>
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(5)]
        public string UNITS { get; set; }
        public Nullable<int> ADDINFOREF { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        /// <summary>
        /// Created and modified audit data each consist of a user short, a date and separate hour,
        /// minute and second shorts, so the shorts must be combined with the date to get a time of
        /// day.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        /// <summary>
        /// ACTIVE is a nullable short, not a bool, so tests compare it against a number and must
        /// handle null.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICALREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
    }
}
