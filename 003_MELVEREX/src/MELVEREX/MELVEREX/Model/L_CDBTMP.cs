/*
 * Holds one row keyed by LREF rather than LOGICALREF, with four nullable numbers and an LDATA byte
 * array.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CDBTMP
    {
        [Key]
        public int LREF
        {
            get;
            set;
        }
        public Nullable<int> MODULE_ { get; set; }
        public Nullable<short> INFOTYPE { get; set; }
        public Nullable<int> OBJID { get; set; }
        public Nullable<int> INSTID { get; set; }
        /// <summary>
        /// The image type name declares SQL Server's legacy binary column type for LDATA. The array
        /// may be null. Assigning it stores the reference, so later changes to that same array show
        /// through the property.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }

    }
}
