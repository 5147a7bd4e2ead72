/*
 * Row class whose key is LOGICALREF and whose other columns are nullable, including a raw byte
 * payload.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CHANGELOG
    {
        [Key]
        public Int32 LOGICALREF {get; set;}
        public Int32? RECORDREF {get; set;}
        public Int16? USERNR {get; set;}
        public Int16? OPERATION {get; set;}
        public Int16? FORMID {get; set;}
        [StringLength(101)]
        public string DESCRIPTION {get; set;}
        /// <summary>
        /// DATE_ is a DateTime while TIME_ is a separate Int32, so the two must be read together to
        /// get a full moment.
        /// </summary>
        public DateTime? DATE_ {get; set;}
        public Int32? TIME_ {get; set;}
        public Int16? PERIOD {get; set;}
        public Int16? MODULETYPE {get; set;}
        /// <summary>
        /// Column(TypeName = "image") maps LDATA to the SQL Server image type; the array may be
        /// null or empty, and its layout is not described here.
        /// </summary>
        [Column(TypeName = "image")]
        public Byte[] LDATA { get; set; }
    }
}
