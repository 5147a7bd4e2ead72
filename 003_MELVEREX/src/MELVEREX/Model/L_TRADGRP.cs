/*
 * Entity Framework entity keyed by LOGICALREF holding a 17-character GCODE, a 51-character GDEF
 * and nullable int and short attributes.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_TRADGRP
    {
        /// <summary>
        /// [Key] applies across the blank line to LOGICALREF.
        /// </summary>
        [Key]

        public int LOGICALREF { get; set; }

        [StringLength(17)]
        public string GCODE { get; set; }

        [StringLength(51)]
        public string GDEF { get; set; }

        public int? GATTRIB { get; set; }

        public short? TRDGRPTYPE { get; set; }

        public short? ACTIVE { get; set; }
    }
}
