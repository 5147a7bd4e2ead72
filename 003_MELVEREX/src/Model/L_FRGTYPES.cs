/*
 * Entity Framework entity with an integer key and three text columns: CODE is capped at 13
 * characters and both names at 51.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_FRGTYPES
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        [StringLength(13)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }


    }

}
