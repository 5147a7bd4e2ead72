/*
 * Holds one requirement row linking OPERATIONREF and WSREF with a line number, group, begin date
 * and timing fields. It also carries batch quantities, usage and efficiency values, amount bounds
 * and a CONDITION string. It stores all of these as given and applies none of them in any
 * calculation.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_OPRTREQ
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? OPERATIONREF { get; set; }
        public int? LINENO_ { get; set; }
        public short? GROUP_ { get; set; }
        public int? WSREF { get; set; }
        public DateTime? BEGDATE { get; set; }
        public int? FIXEDSETUPTIME { get; set; }
        public double? BATCHQUANTITY { get; set; }
        public int? RUNTIME { get; set; }
        public double? TRANSBATCHQTY { get; set; }
        public int? TRANSBATCHTIME { get; set; }
        public int? INSPTIME { get; set; }
        public int? QUETIME { get; set; }
        public int? HEADTIME { get; set; }
        public int? TAILTIME { get; set; }
        public double? USAGEPER { get; set; }
        public double? EFFICIENCY { get; set; }
        public short? PRIORITY { get; set; }
        /// <summary>
        /// MINAMOUNT and MAXAMOUNT are independent nullable doubles; nothing ensures MINAMOUNT is
        /// not above MAXAMOUNT.
        /// </summary>
        public double? MINAMOUNT { get; set; }
        public double? MAXAMOUNT { get; set; }
        /// <summary>
        /// CONDITION is free text of up to 251 characters under validation, and this class never
        /// parses it.
        /// </summary>
        [StringLength(251)]
        public string CONDITION { get; set; }
        public double? LINEUPDELAY { get; set; }
        public short? DELAYUNIT { get; set; }
        public short? OCCSLICEUSAGE { get; set; }
        public int? OCCSLICETIME { get; set; }
        public double? WAITBATCHQTY { get; set; }
        public int? WAITBATCHTIME { get; set; }
    }
}
