/*
 * Entity Framework entity with a TYP and forty string columns WHLIST1 to WHLIST40, each capped at
 * 251 characters. The columns are separate properties rather than a collection, so code reading or
 * filling them must name each one or use reflection. Nothing in the class says how the forty
 * columns relate or in what order they are filled, and all of them can be null.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WHLIST
    {
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// TYP is a nullable short with no constraint here, so any short value or null is accepted.
        /// </summary>
        public short? TYP { get; set; }

        /// <summary>
        /// Each WHLIST column fails validation on save above 251 characters; a longer value must be
        /// split across columns by the caller.
        /// </summary>
        [StringLength(251)]
        public string WHLIST1 { get; set; }

        [StringLength(251)]
        public string WHLIST2 { get; set; }

        [StringLength(251)]
        public string WHLIST3 { get; set; }

        [StringLength(251)]
        public string WHLIST4 { get; set; }

        [StringLength(251)]
        public string WHLIST5 { get; set; }

        [StringLength(251)]
        public string WHLIST6 { get; set; }

        [StringLength(251)]
        public string WHLIST7 { get; set; }

        [StringLength(251)]
        public string WHLIST8 { get; set; }

        [StringLength(251)]
        public string WHLIST9 { get; set; }

        [StringLength(251)]
        public string WHLIST10 { get; set; }

        /// <summary>
        /// WHLIST11 through WHLIST40 repeat the same shape, so a change to the length cap has to be
        /// made on every one of the forty properties.
        /// </summary>
        [StringLength(251)]
        public string WHLIST11 { get; set; }

        [StringLength(251)]
        public string WHLIST12 { get; set; }

        [StringLength(251)]
        public string WHLIST13 { get; set; }

        [StringLength(251)]
        public string WHLIST14 { get; set; }

        [StringLength(251)]
        public string WHLIST15 { get; set; }

        [StringLength(251)]
        public string WHLIST16 { get; set; }

        [StringLength(251)]
        public string WHLIST17 { get; set; }

        [StringLength(251)]
        public string WHLIST18 { get; set; }

        [StringLength(251)]
        public string WHLIST19 { get; set; }

        /// <summary>
        /// A null WHLIST and an empty one are different values to Entity Framework and are stored
        /// differently.
        /// </summary>
        [StringLength(251)]
        public string WHLIST20 { get; set; }

        [StringLength(251)]
        public string WHLIST21 { get; set; }

        [StringLength(251)]
        public string WHLIST22 { get; set; }

        [StringLength(251)]
        public string WHLIST23 { get; set; }

        [StringLength(251)]
        public string WHLIST24 { get; set; }

        [StringLength(251)]
        public string WHLIST25 { get; set; }

        [StringLength(251)]
        public string WHLIST26 { get; set; }

        [StringLength(251)]
        public string WHLIST27 { get; set; }

        [StringLength(251)]
        public string WHLIST28 { get; set; }

        [StringLength(251)]
        public string WHLIST29 { get; set; }

        [StringLength(251)]
        public string WHLIST30 { get; set; }

        [StringLength(251)]
        public string WHLIST31 { get; set; }

        [StringLength(251)]
        public string WHLIST32 { get; set; }

        [StringLength(251)]
        public string WHLIST33 { get; set; }

        [StringLength(251)]
        public string WHLIST34 { get; set; }

        [StringLength(251)]
        public string WHLIST35 { get; set; }

        [StringLength(251)]
        public string WHLIST36 { get; set; }

        [StringLength(251)]
        public string WHLIST37 { get; set; }

        [StringLength(251)]
        public string WHLIST38 { get; set; }

        [StringLength(251)]
        public string WHLIST39 { get; set; }

        /// <summary>
        /// WHLIST40 is the last of the fixed set; adding another column means a new property and a
        /// matching database column.
        /// </summary>
        [StringLength(251)]
        public string WHLIST40 { get; set; }
    }
}
