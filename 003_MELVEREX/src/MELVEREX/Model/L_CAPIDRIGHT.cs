/*
 * Entity class for a row keyed by LOGICALREF that holds four nullable Int16 values and an access
 * key string of at most 33 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIDRIGHT
    {
        [Key]
        public int LOGICALREF                     { get; set; }
        public Int16? TYP                         { get; set; }
        public Int16? OWNER                       { get; set; }
        /// <summary>
        /// Because [Key] sits on LOGICALREF, ID is an ordinary nullable column and not the key.
        /// </summary>
        public Int16? ID                          { get; set; }
        public Int16? ITEM                        { get; set; }
        [StringLength(33)]
        public string ACSKEY                      { get; set; }
    }
}
