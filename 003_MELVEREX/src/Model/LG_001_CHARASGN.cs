/*
 * Minimal record with a key, three Int32 references and three Int16 fields, all nullable except
 * the key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CHARASGN
    {
        /// <summary>
        /// Unlike most classes here, it has no SITEID, RECSTATUS or ORGLOGICREF columns.
        /// </summary>
        [Key]
        public Int32 LOGICALREF {get; set;}
        public Int32? ITEMREF {get; set;}
        public Int32? CHARCODEREF {get; set;}
        public Int32? CHARVALREF {get; set;}
        public Int16? LINENR {get; set;}
        public Int16? MATRIXLOC {get; set;}
        public Int16? PRIORITY {get; set;}
    }
}
