/*
 * Maps one wide, flattened row for Entity Framework 6, with columns prefixed SRVCARD_, UNITSETF_,
 * UNITSETL_, STLINE_, INVOICE_, SHIPINFO_, CAPIWHOUSE_, CAPIDIV_, CAPIDEPT_, CLCARD_, PAYPLANS_,
 * PROJECT_, EMCENTER_ and SLSMAN_ side by side in one class that has no navigation properties. Its
 * identity is a ten-part composite key made of the [Key] properties, ordered 0 to 9 by their
 * Column attributes. Every column outside the key accepts null, and most measures come as
 * INPUT_/OUTPUT_ pairs of nullable doubles. The class holds no logic, so any link to other rows
 * has to be made in queries on the shared code and reference columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    /// <summary>
    /// EF6 requires a Column Order on each part of a composite key declared by attributes. That
    /// order, with PERIOD as 0 and CLCARD_CARDTYPE_ADI as 9, is also the order in which DbSet.Find
    /// expects its values. In a tracked query, rows that agree on all ten key values resolve to one
    /// instance, so a second such row comes back as the first row's object and not with its own
    /// columns.
    /// </summary>
    public class LV_001_SALES_SERVICE
    {
        /// <summary>
        /// DatabaseGeneratedOption.None makes PERIOD a value the caller supplies, which EF neither
        /// expects from the store nor reads back. As a non-nullable int key part, an unset value is
        /// 0, not null.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int PERIOD { get; set; }

        /// <summary>
        /// Several nullable numeric codes here are followed by a string key part with the same
        /// prefix (SRVCARD_ACTIVE, STLINE_IOCODE, INVOICE_CANCELLED, INVOICE_GRPCODE,
        /// INVOICE_TRCODE, CLCARD_ACTIVE, CLCARD_CARDTYPE). Identity rests on the string, not on
        /// the number.
        /// </summary>
        public short? SRVCARD_ACTIVE { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(35)]
        public string SRVCARD_ACTIVE_ADI { get; set; }

        public short? SRVCARD_CARDTYPE { get; set; }

        /// <summary>
        /// Each StringLength sets a maximum length in the EF model, and EF6 validation checks it on
        /// SaveChanges. For example, a 20-character SRVCARD_CODE exceeds 17 and fails with a
        /// validation error.
        /// </summary>
        [StringLength(17)]
        public string SRVCARD_CODE { get; set; }

        [StringLength(51)]
        public string SRVCARD_DEFINITION_ { get; set; }

        [StringLength(11)]
        public string SRVCARD_SPECODE { get; set; }

        [StringLength(11)]
        public string SRVCARD_CYPHCODE { get; set; }

        [StringLength(25)]
        public string UNITSETF_CODE { get; set; }

        [StringLength(51)]
        public string UNITSETF_NAME { get; set; }

        [StringLength(11)]
        public string UNITSETF_SPECODE { get; set; }

        [StringLength(11)]
        public string UNITSETF_CYPHCODE { get; set; }

        [StringLength(11)]
        public string UNITSETL_CODE { get; set; }

        [StringLength(51)]
        public string UNITSETL_NAME { get; set; }

        /// <summary>
        /// STLINE_LOGICALREF and the other *REF columns are plain nullable ints with no navigation
        /// property or foreign-key attribute, so EF relates them to nothing. Joins on them must be
        /// written in queries.
        /// </summary>
        public int? STLINE_LOGICALREF { get; set; }

        public short? STLINE_LINETYPE { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(39)]
        public string STLINE_SATIR_TURU { get; set; }

        public int? STLINE_PREVLINEREF { get; set; }

        public short? STLINE_PREVLINENO { get; set; }

        public short? STLINE_TRCODE { get; set; }

        /// <summary>
        /// STLINE_DATE_ and the year, half, quarter, month, week and day columns are separate
        /// properties, and nothing in this class keeps them consistent with each other.
        /// </summary>
        public DateTime? STLINE_DATE_ { get; set; }

        public int? STLINE_YEAR { get; set; }

        /// <summary>
        /// STLINE_HALF is the only non-nullable date-part column and a key part (Order 3). Like
        /// PERIOD, it is supplied by the caller and defaults to 0.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int STLINE_HALF { get; set; }

        public int? STLINE_QUARTER { get; set; }

        public int? STLINE_MONTH { get; set; }

        public int? STLINE_WEEK { get; set; }

        public int? STLINE_DAY { get; set; }

        public int? STLINE_FTIME { get; set; }

        public short? STLINE_GLOBTRANS { get; set; }

        public short? STLINE_SOURCEINDEX { get; set; }

        public short? STLINE_SOURCECOSTGRP { get; set; }

        public short? STLINE_DESTINDEX { get; set; }

        public short? STLINE_DESTCOSTGRP { get; set; }

        public short? STLINE_IOCODE { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(33)]
        public string STLINE_IOCODE_TURU { get; set; }

        public int? STLINE_INVOICEREF { get; set; }

        public short? STLINE_INVOICELNNO { get; set; }

        public int? STLINE_CLIENTREF { get; set; }

        public int? STLINE_ORDTRANSREF { get; set; }

        public int? STLINE_ORDFICHEREF { get; set; }

        [StringLength(17)]
        public string STLINE_SPECODE { get; set; }

        [StringLength(11)]
        public string STLINE_DELVRYCODE { get; set; }

        /// <summary>
        /// Lifted C# arithmetic on these nullable doubles gives null when either side is null. For
        /// example, STLINE_INPUT_TOTAL = 100 plus STLINE_OUTPUT_TOTAL = null yields null unless
        /// each side is coalesced first, for example with ?? 0.
        /// </summary>
        public double? STLINE_INPUT_AMOUNT { get; set; }

        public double? STLINE_OUTPUT_AMOUNT { get; set; }

        public double? STLINE_INPUT_PRICE { get; set; }

        public double? STLINE_OUTPUT_PRICE { get; set; }

        public double? STLINE_INPUT_TOTAL { get; set; }

        public double? STLINE_OUTPUT_TOTAL { get; set; }

        public short? STLINE_PRCURR { get; set; }

        public double? STLINE_INPUT_PRPRICE { get; set; }

        public double? STLINE_OUTPUT_PRPRICE { get; set; }

        public short? STLINE_TRCURR { get; set; }

        public double? STLINE_TRRATE { get; set; }

        public double? STLINE_REPORTRATE { get; set; }

        public double? STLINE_INPUT_DISTCOST { get; set; }

        public double? STLINE_OUTPUT_DISTCOST { get; set; }

        public double? STLINE_INPUT_DISTDISC { get; set; }

        public double? STLINE_OUTPUT_DISTDISC { get; set; }

        public double? STLINE_INPUT_DISTEXP { get; set; }

        public double? STLINE_OUTPUT_DISTEXP { get; set; }

        public double? STLINE_INPUT_DISTPROM { get; set; }

        public double? STLINE_OUTPUT_DISTPROM { get; set; }

        public double? STLINE_DISCPER { get; set; }

        [StringLength(251)]
        public string STLINE_LINEEXP { get; set; }

        public int? STLINE_UOMREF { get; set; }

        public int? STLINE_USREF { get; set; }

        public double? STLINE_UINFO1 { get; set; }

        public double? STLINE_UINFO2 { get; set; }

        public short? STLINE_VATINC { get; set; }

        public double? STLINE_VAT { get; set; }

        public double? STLINE_INPUT_VATAMNT { get; set; }

        public double? STLINE_OUTPUT_VATAMNT { get; set; }

        public double? STLINE_INPUT_VATMATRAH { get; set; }

        public double? STLINE_OUTPUT_VATMATRAH { get; set; }

        public double? STLINE_INPUT_OUTCOST { get; set; }

        public double? STLINE_OUTPUT_OUTCOST { get; set; }

        public short? STLINE_CANCELLED { get; set; }

        public double? STLINE_INPUT_LINENET { get; set; }

        public double? STLINE_OUTPUT_LINENET { get; set; }

        public double? STLINE_INPUT_DIFFPRCOST { get; set; }

        public double? STLINE_OUTPUT_DIFFPRCOST { get; set; }

        public double? STLINE_INPUT_DIFFREPPRICE { get; set; }

        public double? STLINE_OUTPUT_DIFFREPPRICE { get; set; }

        public double? STLINE_INPUT_DIFFPRCRCOST { get; set; }

        public double? STLINE_OUTPUT_DIFFPRCRCOST { get; set; }

        public short? INVOICE_CANCELLED { get; set; }

        /// <summary>
        /// The Column attributes set only Order, so each column name comes from the property name,
        /// including the Ç here. Renaming a property changes the column EF maps it to.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        [StringLength(49)]
        public string INVOICE_CANCELLED_AÇIKLAMA { get; set; }

        public short? INVOICE_GRPCODE { get; set; }

        [Key]
        [Column(Order = 6)]
        [StringLength(44)]
        public string INVOICE_GRPCODE_AÇIKLAMA { get; set; }

        public short? INVOICE_TRCODE { get; set; }

        [Key]
        [Column(Order = 7)]
        [StringLength(54)]
        public string INVOICE_TRCODE_ADI { get; set; }

        [StringLength(17)]
        public string INVOICE_FICHENO { get; set; }

        /// <summary>
        /// Invoice date and time are held apart, with the time as a nullable int, and this class
        /// does not combine them.
        /// </summary>
        public DateTime? INVOICE_DATE_ { get; set; }

        public int? INVOICE_TIME_ { get; set; }

        [StringLength(33)]
        public string INVOICE_DOCODE { get; set; }

        [StringLength(11)]
        public string INVOICE_SPECODE { get; set; }

        [StringLength(11)]
        public string INVOICE_CYPHCODE { get; set; }

        public int? INVOICE_CLIENTREF { get; set; }

        public int? INVOICE_RECVREF { get; set; }

        public double? INVOICE_INPUT_ADDDISCOUNTS { get; set; }

        public double? INVOICE_OUTPUT_ADDDISCOUNTS { get; set; }

        public double? INVOICE_INPUT_TOTALDISCOUNTS { get; set; }

        public double? INVOICE_OUTPUT_TOTALDISCOUNTS { get; set; }

        public double? INVOICE_INPUT_TOTALDISCOUNTED { get; set; }

        public double? INVOICE_OUTPUT_TOTALDISCOUNTED { get; set; }

        public double? INVOICE_INPUT_ADDEXPENSES { get; set; }

        public double? INVOICE_OUTPUT_ADDEXPENSES { get; set; }

        public double? INVOICE_INPUT_TOTALEXPENSES { get; set; }

        public double? INVOICE_OUTPUT_TOTALEXPENSES { get; set; }

        public double? INVOICE_INPUT_TOTALDEPOZITO { get; set; }

        public double? INVOICE_OUTPUT_TOTALDEPOZITO { get; set; }

        public double? INVOICE_INPUT_TOTALPROMOTIONS { get; set; }

        public double? INVOICE_OUTPUT_TOTALPROMOTIONS { get; set; }

        public double? INVOICE_INPUT_TOTALVAT { get; set; }

        public double? INVOICE_OUTPUT_TOTALVAT { get; set; }

        public double? INVOICE_INPUT_GROSSTOTAL { get; set; }

        public double? INVOICE_OUTPUT_GROSSTOTAL { get; set; }

        public double? INVOICE_INPUT_NETTOTAL { get; set; }

        public double? INVOICE_OUTPUT_NETTOTAL { get; set; }

        /// <summary>
        /// INVOICE_REPORTRATE and INVOICE_TRRATE sit beside the totals as plain values, and no
        /// conversion with them happens here.
        /// </summary>
        public double? INVOICE_REPORTRATE { get; set; }

        public double? INVOICE_INPUT_REPORTNET { get; set; }

        public double? INVOICE_OUTPUT_REPORTNET { get; set; }

        public short? INVOICE_TRCURR { get; set; }

        public double? INVOICE_TRRATE { get; set; }

        public double? INVOICE_INPUT_TRNET { get; set; }

        public double? INVOICE_OUTPUT_TRNET { get; set; }

        [StringLength(25)]
        public string SHIPINFO_CODE { get; set; }

        [StringLength(51)]
        public string SHIPINFO_NAME { get; set; }

        [StringLength(11)]
        public string SHIPINFO_SPECODE { get; set; }

        [StringLength(11)]
        public string SHIPINFO_CYPHCODE { get; set; }

        /// <summary>
        /// CAPIDEPT_NR and CAPIDEPT_NAME have the same types and length as NR and NAME on
        /// L_CAPIDEPT, but no relationship between the two classes is declared.
        /// </summary>
        public short? CAPIWHOUSE_NR { get; set; }

        [StringLength(51)]
        public string CAPIWHOUSE_NAME { get; set; }

        public short? CAPIDIV_NR { get; set; }

        [StringLength(61)]
        public string CAPIDIV_NAME { get; set; }

        public short? CAPIDEPT_NR { get; set; }

        [StringLength(61)]
        public string CAPIDEPT_NAME { get; set; }

        [StringLength(17)]
        public string CLCARD_CODE { get; set; }

        [StringLength(201)]
        public string CLCARD_DEFINITION_ { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE { get; set; }

        [StringLength(31)]
        public string CLCARD_TAXOFFICE { get; set; }

        [StringLength(16)]
        public string CLCARD_TAXNR { get; set; }

        [StringLength(11)]
        public string CLCARD_CYPHCODE { get; set; }

        [StringLength(21)]
        public string CLCARD_INCHARGE { get; set; }

        public short? CLCARD_ACTIVE { get; set; }

        /// <summary>
        /// Adding or removing a [Key] changes the composite key used by Find and by identity
        /// resolution, and any new key part needs its own Column Order.
        /// </summary>
        [Key]
        [Column(Order = 8)]
        [StringLength(35)]
        public string CLCARD_ACTIVE_ADI { get; set; }

        [StringLength(21)]
        public string CLCARD_CITY { get; set; }

        [StringLength(17)]
        public string CLCARD_TRADINGGRP { get; set; }

        public short? CLCARD_CARDTYPE { get; set; }

        [Key]
        [Column(Order = 9)]
        [StringLength(40)]
        public string CLCARD_CARDTYPE_ADI { get; set; }

        [StringLength(17)]
        public string PAYPLANS_CODE { get; set; }

        [StringLength(201)]
        public string PAYPLANS_DEFINITION_ { get; set; }

        [StringLength(11)]
        public string PAYPLANS_SPECODE { get; set; }

        [StringLength(11)]
        public string PAYPLANS_CYPHCODE { get; set; }

        [StringLength(17)]
        public string PROJECT_CODE { get; set; }

        [StringLength(51)]
        public string PROJECT_NAME { get; set; }

        [StringLength(17)]
        public string EMCENTER_CODE { get; set; }

        [StringLength(51)]
        public string EMCENTER_DEFINITION_ { get; set; }

        /// <summary>
        /// SLSMAN_CODE is capped at 25 characters, the same as SLSMAN_CODE in
        /// LV_001_SALES_SERVICE_TOTAL.
        /// </summary>
        [StringLength(25)]
        public string SLSMAN_CODE { get; set; }

        [StringLength(51)]
        public string SLSMAN_DEFINITION_ { get; set; }
    }
}
