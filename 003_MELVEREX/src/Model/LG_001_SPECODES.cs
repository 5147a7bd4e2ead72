/*
 * Holds one row of code definitions, keyed on LOGICALREF: a CODETYPE and SPECODETYPE pair, the
 * SPECODE text, up to three definition strings, colour values, five SPETYP flags and a GLOBALID.
 */
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SPECODES
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public short? CODETYPE { get; set; }
        public short? SPECODETYPE { get; set; }
        /// <summary>
        /// SPECODE and the three DEFINITION strings share the 41-character cap, so a 42-character
        /// value fails validation while a null one passes.
        /// </summary>
        [StringLength(41)]
        public string SPECODE { get; set; }
        [StringLength(41)]
        public string DEFINITION_ { get; set; }
        public short? COLOR { get; set; }
        public int? WINCOLOR { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public short? SPETYP1 { get; set; }
        public short? SPETYP2 { get; set; }
        public short? SPETYP3 { get; set; }
        public short? SPETYP4 { get; set; }
        public short? SPETYP5 { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        [StringLength(41)]
        public string DEFINITION2 { get; set; }
        [StringLength(41)]
        public string DEFINITION3 { get; set; }
    }
}
