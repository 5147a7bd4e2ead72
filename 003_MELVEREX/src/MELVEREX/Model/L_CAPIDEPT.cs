/*
 * Maps an L_CAPIDEPT row with an identity int key. The using System directive is needed for the
 * DateTime type of MODDATE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class L_CAPIDEPT
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? FIRMNR { get; set; }

        public short? NR { get; set; }

        [StringLength(61)]
        public string NAME { get; set; }

        public int? USEREXT { get; set; }

        /// <summary>
        /// MODDATE and MODTIME are separate columns, with the time stored as a nullable int that EF
        /// never combines with the date.
        /// </summary>
        public DateTime? MODDATE { get; set; }

        public int? MODTIME { get; set; }

        public short? PASSIVE { get; set; }

        [StringLength(37)]
        public string NETFLAG { get; set; }
    }
}
