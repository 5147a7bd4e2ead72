/*
 * Maps a row keyed by LOGICALREF with nullable reference, flag and code columns and one unbounded
 * string.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_VARYANT
    {
        /// <summary>
        /// LOGICALREF is a single int [Key] without DatabaseGeneratedOption.None, so by EF6
        /// convention it is store-generated. An insert omits it, and EF reads the new value back.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public Nullable<int> QCCSETREF { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        /// <summary>
        /// VARYANT_OZELLIKLERI has no [StringLength], so EF6 sets no length limit and validation
        /// accepts any length.
        /// </summary>
        public string VARYANT_OZELLIKLERI { get; set; }
    }
}
