/*
 * Entity Framework row holding a text value under a code, qualified by three optional
 * small-integer columns; every column except the key accepts null.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_FIRMPARAMS
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        public System.Int16? FIRMNR { get; set; }
        public System.Int16? MODULENR { get; set; }
        public System.Int16? GROUPNR { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(101)]
        public string VALUE { get; set; }


    }

}
