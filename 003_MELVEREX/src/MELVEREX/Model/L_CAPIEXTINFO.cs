/*
 * Entity class for a row keyed by LOGICALREF that pairs firm, type and line numbers with login,
 * subscriber and sender strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIEXTINFO
    {
        [Key]
        public int LOGICALREF                          { get; set; }
        public Int16? FIRMNR                           { get; set; }
        public Int16? TYP                              { get; set; }
        public Int16? LINENR                           { get; set; }
        /// <summary>
        /// With no [Column] attribute, Entity Framework maps this property to a column named
        /// DEFAULT_, trailing underscore included.
        /// </summary>
        public Int16? DEFAULT_                         { get; set; }
        [StringLength(31)]
        public string USERNAME                         { get; set; }
        /// <summary>
        /// PASSWORD shares the 31-character limit of USERNAME.
        /// </summary>
        [StringLength(31)]
        public string PASSWORD                         { get; set; }
        [StringLength(31)]
        public string SUBSCRIBER                       { get; set; }
        [StringLength(51)]
        public string SENDERDEF                        { get; set; }
        public Int16? COUNTRYTYPE                      { get; set; }
    }
}
