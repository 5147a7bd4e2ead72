/*
 * Describes one flat record that combines line fields with columns prefixed ITEM_, CLCARD_, LINE_,
 * STFICHE_ and SLSMAN_, for Entity Framework to fill from the database. By default each property
 * maps to the column with the same name. The attributes only mark the key, turn off key generation
 * and set string lengths. Nothing in the class computes, joins or checks values beyond those
 * lengths, and every member other than LOGICALREF may be null.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_01_STLINE_DETAILS
    {
        /// <summary>
        /// LOGICALREF is the only key, so while tracking, Entity Framework treats rows with equal
        /// LOGICALREF as one entity and returns the first materialized object for each of them.
        /// DatabaseGenerated(None) stops an int key from being treated as an identity column, so on
        /// insert the value set in code is the one sent.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public Nullable<short> LINETYPE { get; set; }

        /// <summary>
        /// StringLength(29) caps TR_NAME at 29 characters for validation and schema. A longer value
        /// set in code fails validation when saved, while values read in are not checked.
        /// </summary>
        [StringLength(29)]
        public string TR_NAME { get; set; }

        public Nullable<short> TRCODE { get; set; }

        /// <summary>
        /// DATE_ is nullable, so a row with no date gives null rather than DateTime.MinValue, and
        /// callers must check HasValue first.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }

        [StringLength(30)]
        public string TR_DAY { get; set; }

        public Nullable<short> IOCODE { get; set; }

        public Nullable<int> STFICHEREF { get; set; }

        public Nullable<short> INVOICELNNO { get; set; }

        public Nullable<int> CLIENTREF { get; set; }

        /// <summary>
        /// AMOUNT, PRICE, TOTAL, VAT and LINENET are nullable doubles, so arithmetic on them
        /// carries binary rounding error, and a lifted sum such as AMOUNT + VAT is null if either
        /// side is null.
        /// </summary>
        public Nullable<double> AMOUNT { get; set; }

        public Nullable<double> PRICE { get; set; }

        public Nullable<double> TOTAL { get; set; }

        public Nullable<double> VAT { get; set; }

        public Nullable<short> VATINC { get; set; }

        public Nullable<short> CANCELLED { get; set; }

        public Nullable<double> LINENET { get; set; }

        public Nullable<short> STATUS { get; set; }

        public Nullable<short> TR_MONTH { get; set; }

        public Nullable<short> TR_YEAR { get; set; }

        public Nullable<int> ITEMREF { get; set; }

        public Nullable<short> ITEM_ACTIVE { get; set; }

        public Nullable<short> ITEM_CARDTYPE { get; set; }

        [StringLength(25)]
        public string ITEM_CODE { get; set; }

        [StringLength(51)]
        public string ITEM_NAME { get; set; }

        [StringLength(25)]
        public string ITEM_GRPCODE { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE { get; set; }

        public Nullable<double> ITEM_VAT { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE2 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE3 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE4 { get; set; }

        [StringLength(11)]
        public string ITEM_SPECODE5 { get; set; }

        [StringLength(51)]
        public string ITEM_NAME2 { get; set; }

        public Nullable<short> CLCARD_TYPE { get; set; }

        /// <summary>
        /// CLCCARD_CODE keeps its spelling, because the property name is what maps it to its column
        /// by default.
        /// </summary>
        [StringLength(17)]
        public string CLCCARD_CODE { get; set; }

        [StringLength(201)]
        public string CLCARD_DEFINITION { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE { get; set; }

        [StringLength(21)]
        public string CLCARD_COUNTRY { get; set; }

        [StringLength(21)]
        public string CLCARD_CITY { get; set; }

        [StringLength(51)]
        public string CLCARD_TEL { get; set; }

        [StringLength(16)]
        public string CLCARD_TAXNR { get; set; }

        [StringLength(31)]
        public string CLCARD_TAXOFFICE { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE2 { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE3 { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE4 { get; set; }

        [StringLength(11)]
        public string CLCARD_SPECODE5 { get; set; }

        [StringLength(16)]
        public string CLCARD_TCK { get; set; }

        /// <summary>
        /// LINE_VATMATRAH and LINE_VATAMNT come in as stored values and are not derived from TOTAL
        /// or VAT here.
        /// </summary>
        public Nullable<double> LINE_VATMATRAH { get; set; }

        public Nullable<double> LINE_VATAMNT { get; set; }

        public Nullable<short> LINE_BILLED { get; set; }

        [StringLength(17)]
        public string LINE_SPECODE { get; set; }

        [StringLength(41)]
        public string LINE_SPECODE2 { get; set; }

        [StringLength(17)]
        public string STFICHE_INVNO { get; set; }

        [StringLength(33)]
        public string STFICHE_DOCODE { get; set; }

        public Nullable<double> STFICHE_NETTOTAL { get; set; }

        public Nullable<int> STFICHE_SALESMAN { get; set; }

        [StringLength(25)]
        public string SLSMAN_CODE { get; set; }

        [StringLength(51)]
        public string SLSMAN_NAME { get; set; }

        /// <summary>
        /// SON_ALIS, KAR_ORANI and KAR_TUTARI are plain nullable doubles with no attributes, so no
        /// length or range rule applies to them.
        /// </summary>
        public Nullable<double> SON_ALIS { get; set; }

        public Nullable<double> KAR_ORANI { get; set; }

        public Nullable<double> KAR_TUTARI { get; set; }


    }

}
