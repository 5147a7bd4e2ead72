/*
 * Entity Framework entity with an integer key, several optional integer columns and three
 * length-capped text columns.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_FREEZONE
    {
        [Key]
        public System.Int32 LOGICALREF { get; set; }
        public System.Int32? CNTRNR { get; set; }
        /// <summary>
        /// CODE and EDICODE share the 25-character cap, and longer values fail Entity Framework
        /// validation on save.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(25)]
        public string EDICODE { get; set; }
        public System.Int16? SITEID { get; set; }
        public System.Int16? RECSTATUS { get; set; }
        public System.Int32? ORGLOGICREF { get; set; }

       


    }

}
