/*
 * Holds one barcode row with integer ITEMREF, VARIANTREF and UNITLINEREF fields, a LINENR
 * position, and BARCODE text of at most 101 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UNITBARCODE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? ITMUNITAREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? VARIANTREF { get; set; }
        public int? UNITLINEREF { get; set; }
        public short? LINENR { get; set; }

        [StringLength(101)]
        public string BARCODE { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public short? TYP { get; set; }
        public short? WBARCODESHIFT { get; set; }
        /// <summary>
        /// This StringLength(51) applies to GLOBALID despite the blank line, because an attribute
        /// binds to the next declaration.
        /// </summary>
        [StringLength(51)]

        public string GLOBALID { get; set; }
    }
}
