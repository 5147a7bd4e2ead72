/*
 * Entity Framework entity that pairs an optional GTIPREF and INDEX_ with a text column capped at
 * 151 characters.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_GTIP_DEF
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        public System.Int32? GTIPREF { get; set; }
        public System.Int32? INDEX_ { get; set; }
        [StringLength(151)]
        public string DESCRIPTION { get; set; }
       


    }

}
