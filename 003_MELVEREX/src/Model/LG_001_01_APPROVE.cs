/*
 * Small record with a required integer key, two nullable Int16 numbers and a nullable APPROVEDATE.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_APPROVE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Int16? BRANCHNR { get; set; }
        public Int16? MODNR { get; set; }
        public DateTime? APPROVEDATE { get; set; }
    }
}
