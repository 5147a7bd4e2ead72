/*
 * Entity Framework entity keyed by LREF, with four optional integer columns and a binary payload.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace MELVEREX.Model
{
    public class L_FRMOD
    {
        [Key]
        public System.Int32 LREF { get; set; }
        public System.Int32? MODULE_ { get; set; }
        public System.Int16? INFOTYPE { get; set; }
        public System.Int32? OBJID { get; set; }
        public System.Int32? INSTID { get; set; }
        /// <summary>
        /// Maps the byte array to the SQL Server image column type instead of the default
        /// varbinary.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }


    }

}
