/*
 * Entity class for a row keyed by LOGICALREF that links firm, record, number and FACTNR values to
 * a name, with modification date and time in separate columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIFACTDIV
    {
        [Key]
        public int LOGICALREF                           { get; set; }
        public Int16? FIRMNR                            { get; set; }
        public Int16? RECNR                             { get; set; }
        public Int16? NR                                { get; set; }
        public Int16? FACTNR                            { get; set; }
        [StringLength(51)]
        public string NAME                              { get; set; }
        public Int32? USEREXT                           { get; set; }
        /// <summary>
        /// WORKDAYS is a single nullable Int32, and this class neither interprets nor splits its
        /// value.
        /// </summary>
        public Int32? WORKDAYS                          { get; set; }
        public DateTime? MODDATE                        { get; set; }
        public Int32? MODTIME                           { get; set; }
    }
}
