/*
 * Holds one order-line row with its BOLGE_ID, BOLUM_ID, CARI, MASA and owner fields plus URUN_ADI
 * and URUN_SECENEGI text; every member except ID is nullable or a string.
 */
namespace DRANOREL
{
    using System;
    
    public partial class VW_SIPARIS_DETAY_BOLUM_TABLET
    {
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public string CARI_UNVANI { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_NO { get; set; }
        public Nullable<byte> HAZIR_SERVIS_DURUM { get; set; }
        /// <summary>
        /// BILDIRIM_DURUMU is a short and YENI_URUN an int, both nullable, so a test such as == 1
        /// is false when the value is null.
        /// </summary>
        public Nullable<short> BILDIRIM_DURUMU { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<int> MASA_ID { get; set; }
        public string MASA_ADI { get; set; }
        public string MASA_ACIKLAMA { get; set; }
        public string SIPARIS_BASLIK_SIPARIS_SAHIBI { get; set; }
        public string SIPARIS_DETAY_SIPARIS_SAHIBI { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_SECENEGI { get; set; }
        public Nullable<int> YENI_URUN { get; set; }
    }
}
