/*
 * Holds one row under a LOGICALREF key: a nullable DATE_, separate nullable shorts HR, MIN_, SEC
 * and MSEC, and an UPDATES string up to 51 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPIUPDATE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<DateTime> DATE_ { get; set; }
        public Nullable<short> HR { get; set; }
        public Nullable<short> MIN_ { get; set; }
        public Nullable<short> SEC { get; set; }
        public Nullable<short> MSEC { get; set; }
        [StringLength(51)]
        public string UPDATES { get; set; }
    }
}
