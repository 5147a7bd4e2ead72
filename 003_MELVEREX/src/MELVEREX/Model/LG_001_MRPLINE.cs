/*
 * Holds one line record: an integer key, USERNO and FACTNO numbers, run and due dates, item, unit
 * and other integer references, and several nullable double amounts. It has no methods, so totals
 * such as DEMANDTOTAL are stored values; nothing here derives them from the other amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPLINE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? USERNO { get; set; }
        public short? FACTNO { get; set; }
        public DateTime? RUNDATE { get; set; }
        public short? LINETYPE { get; set; }
        public DateTime? DUEDATE { get; set; }
        public int? PARITEMREF { get; set; }
        public int? ITEMREF { get; set; }
        public int? UNITREF { get; set; }
        /// <summary>
        /// Amounts are double?, so binary floating point applies: 0.1 + 0.2 gives
        /// 0.30000000000000004. Equality tests on these values need a tolerance, and a null operand
        /// makes any sum null.
        /// </summary>
        public double? REQAMOUNT { get; set; }
        public double? PRODAMOUNT { get; set; }
        public short? FROZEN { get; set; }
        public double? CUSTORDERS { get; set; }
        public double? USERDEMAND { get; set; }
        public double? UNSIZEDAMOUNT { get; set; }
        public int? PARENTLINEREF { get; set; }
        public int? HEADERREF { get; set; }
        public double? USERINVEN { get; set; }
        public double? DEMANDTOTAL { get; set; }
        public double? PLNINVENCHG { get; set; }
        public int? BOMREVREF { get; set; }
        public int? SUPPLIERREF { get; set; }
        public short? PRIORITY { get; set; }
        public int? ORDLINEREF { get; set; }
        public int? VARIANTREF { get; set; }
        public int? OPERATIONREF { get; set; }
        public int? WSREF { get; set; }
    }
}
