/*
 * Maps one rights row under a LOGICALREF key, with nullable short TYP, OWNER, ID and ITEM and a
 * binary RIGHTS payload.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIRIGHT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> TYP { get; set; }
        public Nullable<short> OWNER { get; set; }
        public Nullable<short> ID { get; set; }
        public Nullable<short> ITEM { get; set; }
        /// <summary>
        /// Column(TypeName = "image") maps RIGHTS to the image column type; the byte array may be
        /// null.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] RIGHTS { get; set; }
    }
}
