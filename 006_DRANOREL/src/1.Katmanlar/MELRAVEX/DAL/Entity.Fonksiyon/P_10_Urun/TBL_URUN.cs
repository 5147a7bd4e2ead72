/*
 * Holds one product record as a mutable set of auto-properties with no logic or validation. The
 * only defaults are those of C#: ID starts at 0, every string starts null and every Nullable<T>
 * property starts null. Because the class is partial, other declarations of TBL_URUN in this
 * namespace can add members to the same type.
 */
namespace DRANOREL
{
    using System;
    
    public partial class TBL_URUN
    {
        public int ID { get; set; }
        public string ERP_ID { get; set; }
        public Nullable<byte> URUN_TIP { get; set; }
        public string ADI { get; set; }
        public string KODU { get; set; }
        public string BARKOD { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        /// <summary>
        /// A Nullable&lt;bool&gt; has three states. A test such as SECENEKLI_URUN == true treats
        /// null like false, while reading SECENEKLI_URUN.Value throws when it is null.
        /// </summary>
        public Nullable<bool> SECENEKLI_URUN { get; set; }
        public string RESIM { get; set; }
        public Nullable<short> ONE_CIKAN_URUN { get; set; }
        public Nullable<short> INDIRIMLI_URUN { get; set; }
        public Nullable<short> KAMPANYALI_URUN { get; set; }
        public Nullable<short> SEF_TAVSIYESI { get; set; }
        public Nullable<bool> PLU { get; set; }
        public Nullable<bool> SERVIS_AKTIF { get; set; }
        public Nullable<bool> SELF_SERVIS_AKTIF { get; set; }
        public Nullable<bool> PAKET_SERVIS_AKTIF { get; set; }
        public Nullable<long> RATING { get; set; }
        /// <summary>
        /// Stored as a double, so sums of fractional quantities can drift; for example, 0.1 + 0.2
        /// gives 0.30000000000000004, not 0.3.
        /// </summary>
        public Nullable<double> STOK_MIKTAR { get; set; }
        public Nullable<int> OZELLIK_ID { get; set; }
        public Nullable<short> KDV_SATINALMA { get; set; }
        public Nullable<short> KDV__SATIS { get; set; }
        public Nullable<short> KDV_IADE { get; set; }
        public Nullable<short> KDV_PERAKENDE_SATIS { get; set; }
        public Nullable<short> KDV_PERAKENDE_IADE { get; set; }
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
