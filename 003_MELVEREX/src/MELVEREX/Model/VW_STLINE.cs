/*
 * An entity for a line row keyed by LOGICALREF, with optional references, a quantity, a price, a
 * total, a date and text columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class VW_STLINE
    {
        /// <summary>
        /// DatabaseGeneratedOption.None overrides the identity convention for a single int key, so
        /// the value comes from the data.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public int? INVOICEREF { get; set; }

        public int? STOCKREF { get; set; }

        public short? LINETYPE { get; set; }

        public short? TRCODE { get; set; }

        /// <summary>
        /// AMOUNT, PRICE and TOTAL are independent double? columns. The class does not compute
        /// TOTAL from the other two, so the three values can disagree.
        /// </summary>
        public double? AMOUNT { get; set; }

        public double? PRICE { get; set; }

        public double? TOTAL { get; set; }

        public short? INVOICELNNO { get; set; }

        public DateTime? DATE_ { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string LINEEXP { get; set; }

        public double? DISCPER { get; set; }

        public short? GLOBTRANS { get; set; }
    }
}
