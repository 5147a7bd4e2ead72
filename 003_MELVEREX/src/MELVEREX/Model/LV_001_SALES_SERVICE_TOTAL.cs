/*
 * Maps a totals row for Entity Framework 6, keyed by five parts ordered 0 to 4: PERIOD,
 * INVOICE_GRPCODE, INVOICE_GRPCODE_TIPI, STLINE_CANCELLED_AÇIKLAMA and STLINE_HALF. Its measure
 * properties reuse the STLINE_INPUT_/STLINE_OUTPUT_ names and nullable double types of
 * LV_001_SALES_SERVICE, but nothing relates the two classes, so any match between them is made in
 * queries.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    /// <summary>
    /// In a tracked query, rows that share all five key values collapse into one instance. Any
    /// grouping finer than the key, such as two SRVCARD_CODE values with the same period, group
    /// code, group type, cancel text and half, would not come back as separate objects.
    /// </summary>
    public class LV_001_SALES_SERVICE_TOTAL
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PERIOD { get; set; }

        [StringLength(17)]
        public string SRVCARD_CODE { get; set; }

        /// <summary>
        /// Unlike the nullable INVOICE_GRPCODE in LV_001_SALES_SERVICE, this one is a non-nullable
        /// short because it is a key part. DatabaseGeneratedOption.None leaves the value to the
        /// caller.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public short INVOICE_GRPCODE { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(40)]
        public string INVOICE_GRPCODE_TIPI { get; set; }

        public short? STLINE_CANCELLED { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(43)]
        public string STLINE_CANCELLED_AÇIKLAMA { get; set; }

        public int? STLINE_YEAR { get; set; }

        public int? STLINE_QUARTER { get; set; }

        [Key]
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int STLINE_HALF { get; set; }

        public int? STLINE_MONTH { get; set; }

        public int? STLINE_WEEK { get; set; }

        public int? STLINE_DAY { get; set; }

        public short? CAPIDIV_NR { get; set; }

        public short? CAPIDEPT_NR { get; set; }

        public short? CAPIWHOUSE_NR { get; set; }

        [StringLength(25)]
        public string SLSMAN_CODE { get; set; }

        /// <summary>
        /// The same null rule holds as in the detail class: adding a null measure to a number gives
        /// null in C#.
        /// </summary>
        public double? STLINE_INPUT_AMOUNT { get; set; }

        public double? STLINE_OUTPUT_AMOUNT { get; set; }

        public double? STLINE_INPUT_PRICE { get; set; }

        public double? STLINE_OUTPUT_PRICE { get; set; }

        public double? STLINE_INPUT_TOTAL { get; set; }

        public double? STLINE_OUTPUT_TOTAL { get; set; }

        public double? STLINE_INPUT_DISTCOST { get; set; }

        public double? STLINE_OUTPUT_DISTCOST { get; set; }

        public double? STLINE_INPUT_DISTDISC { get; set; }

        public double? STLINE_OUTPUT_DISTDISC { get; set; }

        public double? STLINE_INPUT_DISTEXP { get; set; }

        public double? STLINE_OUTPUT_DISTEXP { get; set; }

        public double? STLINE_INPUT_DISTPROM { get; set; }

        public double? STLINE_OUTPUT_DISTPROM { get; set; }

        public double? STLINE_INPUT_VATAMNT { get; set; }

        public double? STLINE_OUTPUT_VATAMNT { get; set; }

        public double? STLINE_INPUT_VATMATRAH { get; set; }

        public double? STLINE_OUTPUT_VATMATRAH { get; set; }

        public double? STLINE_INPUT_OUTCOST { get; set; }

        public double? STLINE_OUTPUT_OUTCOST { get; set; }

        public double? STLINE_INPUT_LINENET { get; set; }

        public double? STLINE_OUTPUT_LINENET { get; set; }

        public double? STLINE_INPUT_DIFFPRCOST { get; set; }

        public double? STLINE_OUTPUT_DIFFPRCOST { get; set; }

        public double? STLINE_INPUT_DIFFREPPRICE { get; set; }

        public double? STLINE_OUTPUT_DIFFREPPRICE { get; set; }

        public double? STLINE_INPUT_DIFFPRCRCOST { get; set; }

        public double? STLINE_OUTPUT_DIFFPRCRCOST { get; set; }
    }
}
