/*
 * Entity class for a row keyed by LOGICALREF that holds a connection type and number, a user name,
 * a password and two directory strings, each string capped by [StringLength].
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_CAPIDMCONN
    {
        [Key]
        public int LOGICALREF                     { get; set; }
        public Int16? NR                          { get; set; }
        public Int16? CONNTYPE                    { get; set; }
        [StringLength(31)]
        public string USERNAME                    { get; set; }
        /// <summary>
        /// PASSWORD allows 32 characters, one more than USERNAME.
        /// </summary>
        [StringLength(32)]
        public string PASSWORD                    { get; set; }
        [StringLength(81)]
        public string ROOTDIR                     { get; set; }
        [StringLength(81)]
        public string WORKSPACE                   { get; set; }
    }
}
