/*
 * Entity Framework entity with an integer primary key and two text columns whose lengths are
 * capped by validation.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_FAREGTYPES
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        [StringLength(25)]
        public string RCODE { get; set; }
        [StringLength(51)]
        public string RDEF { get; set; }


    }

}
