/*
 * Carries the same page columns as TBL_CARIKART_SAYFA, but without the CARIKART keys and without a
 * navigation property.
 */
namespace ZEN_DAL.Model
{
    using System;
    
    public partial class VW_UYGULAMA_PAKET_SAYFA
    {
        public int ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        /// <summary>
        /// Unlike the nullable SAYFA_ID in TBL_CARIKART_SAYFA, this column is a plain int, so a row
        /// with a null value here cannot be materialized.
        /// </summary>
        public int SAYFA_ID { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string SAYFA_ADI { get; set; }
        public string TS_KOMPONENT { get; set; }
        public string FA_ICON { get; set; }
        public string ION_ICON { get; set; }
        public Nullable<short> OZEL_SAYFA { get; set; }
        public Nullable<short> ANASAYFADA_GOSTER { get; set; }
        public string SAYFA_CLASS { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public Nullable<int> SIRA { get; set; }
    }
}
