/*
 * Maps one row with nullable foreign-key integers, display strings and short-typed switch columns.
 * ID is its only non-nullable column. The virtual TBL_UYGULAMA_PAKET navigation can load the
 * related row lazily when proxies are enabled.
 */
namespace ZEN_DAL.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class TBL_CARIKART_SAYFA
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_UYGULAMA_PAKET_ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string SAYFA_ADI { get; set; }
        public string TS_KOMPONENT { get; set; }
        public string FA_ICON { get; set; }
        public string ION_ICON { get; set; }
        /// <summary>
        /// Like AKTIF and ANASAYFADA_GOSTER, this short is nullable, so reading .Value without
        /// checking HasValue throws on a null column.
        /// </summary>
        public Nullable<short> OZEL_SAYFA { get; set; }
        public Nullable<short> ANASAYFADA_GOSTER { get; set; }
        public string SAYFA_CLASS { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public Nullable<int> SIRA { get; set; }
    
        public virtual TBL_UYGULAMA_PAKET TBL_UYGULAMA_PAKET { get; set; }
    }
}
