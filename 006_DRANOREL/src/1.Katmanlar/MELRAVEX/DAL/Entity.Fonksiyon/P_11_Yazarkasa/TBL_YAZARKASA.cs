/*
 * Stores one device record with no logic in any property. It holds a name, type and FISCAL_ID,
 * brand and model IDs, IP_ADRESI and PORT strings, and BAUDRATE, DATA_BIT, STOP_BIT and PARITY
 * ints. It also holds a decimal FATURA_LIMITI, an AKTIFLIK flag and the shared trailing block.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_YAZARKASA
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public Nullable<short> TIPI { get; set; }
        public string FISCAL_ID { get; set; }
        public Nullable<int> MARKA_ID { get; set; }
        public Nullable<int> MODEL_ID { get; set; }
        public string IP_ADRESI { get; set; }
        /// <summary>
        /// PORT is a string while BAUDRATE and the bit settings are ints. Any numeric use of PORT
        /// needs parsing, and int.Parse throws on null or non-numeric text.
        /// </summary>
        public string PORT { get; set; }
        public Nullable<int> BAUDRATE { get; set; }
        public Nullable<int> DATA_BIT { get; set; }
        public Nullable<int> STOP_BIT { get; set; }
        public Nullable<int> PARITY { get; set; }
        public Nullable<bool> FOLLOW_CONTROL { get; set; }
        public Nullable<short> DTR_MODE { get; set; }
        public Nullable<bool> DISABLED_MODE { get; set; }
        public Nullable<decimal> FATURA_LIMITI { get; set; }
        /// <summary>
        /// AKTIFLIK and AKTIF are two distinct Nullable&lt;bool&gt; properties, and setting one
        /// does not change the other.
        /// </summary>
        public Nullable<bool> AKTIFLIK { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
