/*
 * Holds one stock-movement line keyed by LOGICALREF, with its FIS IDs and type, date, product,
 * quantity, unit price and the BIRIM_SET and CARPAN values.
 */
namespace DRANOREL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class VW_STOK_HAREKET
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the identity for mappers that read DataAnnotations; no member
        /// here is named ID.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> STOK_FIS_ID { get; set; }
        public int FIS_ID { get; set; }
        public Nullable<short> FIS_TURU_ID { get; set; }
        public Nullable<System.DateTime> FIS_TARIHI { get; set; }
        public Nullable<int> STOK_ID { get; set; }
        public string URUN_ERP_ID { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        /// <summary>
        /// Here BIRIM_FIYAT is a double, unlike the decimal BIRIM_FIYAT of the order views.
        /// </summary>
        public Nullable<double> BIRIM_FIYAT { get; set; }
        public Nullable<int> BIRIM_SET_ID { get; set; }
        public Nullable<int> MIKTAR_BIRIM_DETAY_ID { get; set; }
        public Nullable<double> ANA_BIRIM_CARPAN { get; set; }
        public Nullable<double> BIRIM_CARPAN { get; set; }
        public string SF_SPECODE { get; set; }
    }
}
