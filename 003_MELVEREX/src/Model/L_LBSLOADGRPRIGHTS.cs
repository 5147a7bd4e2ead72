/*
 * Entity Framework entity pairing an optional 32-bit GRPNR with a DLLNM capped at 31 characters
 * and an optional small-integer STATUS.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_LBSLOADGRPRIGHTS
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        public System.Int32? GRPNR { get; set; }
        [StringLength(31)]
        public string DLLNM { get; set; }
        public System.Int16? STATUS { get; set; }


    }

}
