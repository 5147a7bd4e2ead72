/*
 * Small record with a required integer key, two nullable int references and a nullable Int16 TYP.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_ACCFCASGN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? ACCFCREF { get; set; }
        public int? FCREF { get; set; }
        public Int16? TYP { get; set; }
    }
}
