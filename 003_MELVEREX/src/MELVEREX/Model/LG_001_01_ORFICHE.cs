/*
 * An order fiche header row: trade code, fiche number, date, document code, client and salesman
 * references, source index, branch, discount, VAT, gross, net and report totals, three explanation
 * lines and a status. Every column except the LOGICALREF key is nullable, and each StringLength
 * sets the most characters that value may hold.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_01_ORFICHE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? TRCODE { get; set; }
        /// <summary>
        /// With this attribute, validation rejects a fiche number longer than 17 characters.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public DateTime? DATE_ { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public int? CLIENTREF { get; set; }
        public short? SOURCEINDEX { get; set; }
        public short? BRANCH { get; set; }
        public double? ADDDISCOUNTS { get; set; }
        public double? TOTALDISCOUNTS { get; set; }
        public double? TOTALDISCOUNTED { get; set; }
        public double? TOTALVAT { get; set; }
        public double? GROSSTOTAL { get; set; }
        public double? NETTOTAL { get; set; }
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        public double? REPORTNET { get; set; }
        public int? SALESMANREF { get; set; }
        public double? TRNET { get; set; }
        public short? STATUS { get; set; }
    }
}
