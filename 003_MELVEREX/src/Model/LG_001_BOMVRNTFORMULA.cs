/*
 * Flat record with an integer [Key] and otherwise only nullable Int16 and Int32 properties, so
 * every column but LOGICALREF may be absent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_BOMVRNTFORMULA
    {
        /// <summary>
        /// LOGICALREF is the primary key and the only property that cannot hold null.
        /// </summary>
        [Key]
        public Int32 LOGICALREF {get; set;}
        /// <summary>
        /// The REF-suffixed fields are plain integers; no attribute links them to other classes, so
        /// nothing here checks that they point at existing rows.
        /// </summary>
        public Int32? BOMLREF {get; set;}
        public Int16? TYP {get; set;}
        public Int16? LINENR {get; set;}
        public Int32? MAINITEMREF {get; set;}
        public Int32? MAINCHARREF {get; set;}
        public Int16? OPERATOR {get; set;}
        public Int16? ASGTYP {get; set;}
        public Int32? CARDREF {get; set;}
        public Int16? LOGICOP {get; set;}
        public Int16? SITEID {get; set;}
        public Int16? RECSTATUS {get; set;}
        public Int32? ORGLOGICREF {get; set;}
        public Int16? ISITEMREFCBOML {get; set;}
        public Int32? MAINVALREF {get; set;}
    }
}
