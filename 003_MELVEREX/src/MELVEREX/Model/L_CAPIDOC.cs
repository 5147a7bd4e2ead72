/*
 * Entity class storing a binary payload with integer tags, in a table keyed by LREF.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIDOC
    {
        /// <summary>
        /// [Key] is required here because LREF matches no key naming convention.
        /// </summary>
        [Key]
        public int LREF                                               { get; set; }
        public Int16? INFOTYP                                         { get; set; }
        public Int32? INFOREF                                         { get; set; }
        public Int32? DOCTYP                                          { get; set; }
        public Int32? DOCNR                                           { get; set; }
        /// <summary>
        /// Maps to the SQL Server image type. The whole array is read and written with the entity,
        /// and null is allowed.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA                                           { get; set; }
    }
}
