/*
 * Defines a line row keyed by a caller-supplied LOGICALREF. It has a nullable INVOICEREF
 * reference, nullable quantities and two length-checked strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_STLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
        public Nullable<int> INVOICEREF { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<short> TRCODE { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public Nullable<double> PRICE { get; set; }
        public Nullable<double> TOTAL { get; set; }
        /// <summary>
        /// INVOICELNNO is short?, so line numbers above 32767 cannot be stored.
        /// </summary>
        public Nullable<short> INVOICELNNO { get; set; }
        /// <summary>
        /// StringLength rejects a 26-character CODE during validation but lets null through.
        /// LINEEXP allows up to 51 characters.
        /// </summary>
        [StringLength(maximumLength:25)]
        public string CODE { get; set; }
        [StringLength(maximumLength:51)]
        public string LINEEXP { get; set; }
    }
}
