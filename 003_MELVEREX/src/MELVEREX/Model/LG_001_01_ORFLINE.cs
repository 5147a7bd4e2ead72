/*
 * An order line row: stock, client and unit references, date, source index, special code, amount
 * and price with a price currency, line explanation, VAT rate and VAT-included flag, due date,
 * status, reservation flag and GUID. All columns but the LOGICALREF key are nullable, and
 * StringLength caps SPECODE at 11, LINEEXP at 251 and GUID at 37 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_ORFLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? STOCKREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public short? SOURCEINDEX { get; set; }
        public int? CLIENTREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        public double? AMOUNT { get; set; }
        public double? PRICE { get; set; }
        public short? PRCURR { get; set; }
        public double? PRPRICE { get; set; }
        [StringLength(251)]
        public string LINEEXP { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public short? VATINC { get; set; }
        public double? VAT { get; set; }
        public DateTime? DUEDATE { get; set; }
        public short? STATUS { get; set; }
        public short? DORESERVE { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
