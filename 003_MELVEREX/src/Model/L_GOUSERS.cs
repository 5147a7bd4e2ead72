/*
 * Entity Framework entity with an integer key, optional small-integer and integer columns, and one
 * text column capped at 129 characters.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_GOUSERS
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        public System.Int16? USRNR { get; set; }
        public System.Int16? TERMNR { get; set; }
        /// <summary>
        /// Dates and times are held as separate nullable 32-bit integers rather than DateTime, so
        /// any conversion happens outside this class.
        /// </summary>
        public System.Int32? LLOGINDATE { get; set; }
        public System.Int32? LLOGINTIME { get; set; }
        public System.Int32? LLOGOUTDATE { get; set; }
        public System.Int32? LLOGOUTTIME { get; set; }
        public System.Int32? ABNTERMS { get; set; }
        public System.Int32? TDEFERRORS { get; set; }
        [StringLength(129)]
        public string APPNAME { get; set; }


    }

}
