/*
 * Declares LG_001_01_EXIMWHTRANS as a partial entity keyed by int LOGICALREF, with Entity
 * Framework mapping each public property to a column. Every other property is nullable, and three
 * of them are strings with length limits. The int? EXIMWHFCREF has the type of
 * LG_001_01_EXIMWHFC's key, which is the only shared shape between the two classes, since no
 * navigation property links them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMWHTRANS
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// EXIMWHFCREF is a plain scalar column; deleting or changing an LG_001_01_EXIMWHFC row
        /// through this model does not touch it.
        /// </summary>
        public int? EXIMWHFCREF { get; set; }
        public short? TRCODE { get; set; }
        public int? ITEMREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }
        public short? FACTORY { get; set; }
        public short? SOURCEINDEX { get; set; }
        public short? DESTINDEX { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
        /// <summary>
        /// AMOUNT, PRICE and TOTAL are independent doubles; setting AMOUNT to 2 and PRICE to 5
        /// leaves TOTAL as it was, because this class derives nothing.
        /// </summary>
        public double? AMOUNT { get; set; }
        public double? PRICE { get; set; }
        public double? TOTAL { get; set; }
        public short? TRCURR { get; set; }
        public double? TRRATE { get; set; }
        public double? REPORTRATE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        /// <summary>
        /// LINEEXP allows 51 characters; a longer value fails EF validation on save instead of
        /// being cut short.
        /// </summary>
        [StringLength(51)]
        public string LINEEXP { get; set; }
        public short? LINENO_ { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public double? AVAMOUNT { get; set; }
        /// <summary>
        /// UINFO1 to UINFO8 and the two GROSSUINFO fields are ten separate double? columns, and a
        /// null in any of them is stored as NULL, not as zero.
        /// </summary>
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public double? GROSSUINFO1 { get; set; }
        public double? GROSSUINFO2 { get; set; }
        public short? LINETYPE { get; set; }
        public int? PREVLINEREF { get; set; }
        public short? PREVLINENO { get; set; }
        public short? DETLINE { get; set; }
        public short? PRCURR { get; set; }
        public double? PRRATE { get; set; }
        public double? PRPRICE { get; set; }
        public int? SRCACCREF { get; set; }
        public int? SRCCENTERREF { get; set; }
        public int? DSTACCREF { get; set; }
        public int? DSTCENTERREF { get; set; }
        /// <summary>
        /// IMPPRICE, UNITEXPENSE, IMPCURR and IMPRATE are independent columns; a change in IMPRATE
        /// does not recompute IMPPRICE here.
        /// </summary>
        public double? IMPPRICE { get; set; }
        public double? UNITEXPENSE { get; set; }
        public short? IMPCURR { get; set; }
        public double? IMPRATE { get; set; }
        public short? TEXTINC { get; set; }
        public int? VARIANTREF { get; set; }
        public int? FAREGREF { get; set; }
        public double? ADJPRICEUFRS { get; set; }
        public double? ADJREPPRICEUFRS { get; set; }

        /// <summary>
        /// SPECODE2 allows 41 characters while SPECODE allows 11, so copying SPECODE2 into SPECODE
        /// can fail validation once it exceeds 11.
        /// </summary>
        [StringLength(41)]
        public string SPECODE2 { get; set; }
    }
}
