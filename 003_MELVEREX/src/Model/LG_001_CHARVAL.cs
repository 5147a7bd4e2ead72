/*
 * Row class that pairs a nullable Int32 reference and an Int16 number with a 25-character code and
 * two 51-character names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CHARVAL
    {
        [Key]
        public Int32 LOGICALREF {get; set;}
        /// <summary>
        /// There are no site, status or audit columns here, and LOGICALREF is the only non-nullable
        /// member.
        /// </summary>
        public Int32? CHARCODEREF {get; set;}
        public Int16? VALNO {get; set;}
        [StringLength(25)]
        public string CODE {get; set;}
        [StringLength(51)]
        public string NAME {get; set;}
        [StringLength(51)]
        public string NAME2 {get; set;}
    }
}
