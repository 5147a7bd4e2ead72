/*
 * Link record holding two Int32 references and a line number under a LOGICALREF key, with the
 * usual site and status columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CHARSETASGN
    {
        [Key]
        public Int32 LOGICALREF {get; set;}
        /// <summary>
        /// Neither reference is required or checked, so this class does not prevent duplicate or
        /// dangling pairs.
        /// </summary>
        public Int32? CHARSETREF {get; set;}
        public Int32? CHARCODEREF {get; set;}
        public Int16? LINENR {get; set;}
        public Int16? SITEID {get; set;}
        public Int16? RECSTATUS {get; set;}
        public Int32? ORGLOGICREF {get; set;}
    }
}
