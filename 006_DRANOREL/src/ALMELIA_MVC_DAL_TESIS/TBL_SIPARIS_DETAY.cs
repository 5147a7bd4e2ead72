/*
 * Holds one record as a partial class of auto-properties with no logic. Its ID is a long, as is
 * TBL_SIPARIS_DETAY_TEMP.ID, while the other classes here use int, and SIPARIS_ID is an int?
 * matching the int ID of TBL_SIPARIS_BASLIK. Quantities and unit values are double while prices
 * and amounts are decimal, so any computation mixing them needs an explicit cast, and nothing here
 * keeps TUTAR consistent with MIKTAR and BIRIM_FIYAT.
 */
using System;

namespace DRANOREL
{
    public partial class TBL_SIPARIS_DETAY
    {
        /// <summary>
        /// Defaults to 0 until set. A long reaches 9,223,372,036,854,775,807, well past int's
        /// 2,147,483,647.
        /// </summary>
        public long ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<byte> SIPERIS_DETAY_TUR_ID { get; set; }
        public Nullable<double> TANIMLANAN_SURE { get; set; }
        public Nullable<int> GUNLUK_SIPARIS_DETAY_NO { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> PARENT_CARI_ID { get; set; }
        /// <summary>
        /// As a double, a sum such as 0.1 + 0.2 gives 0.30000000000000004, so equality tests on
        /// summed quantities can fail where decimal would not.
        /// </summary>
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        /// <summary>
        /// A byte, so values are held only in 0 through 255.
        /// </summary>
        public Nullable<byte> KDV { get; set; }
        public Nullable<decimal> UYGULANACAK_INDIRIM_TUTARI { get; set; }
        public Nullable<decimal> TUTAR { get; set; }
        public string SIPARIS_SAHIBI { get; set; }
        public string ACIKLAMA { get; set; }
        public string SATIR_OZEL_ACIKLAMA { get; set; }
        public string URUN_SECENEGI { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER { get; set; }
        public Nullable<double> BIRIM_DEGER { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
        public Nullable<int> BOLUM_ID { get; set; }
        public Nullable<byte> DURUM_ID { get; set; }
        public Nullable<byte> YAZDIRMA_BILGISI { get; set; }
        public Nullable<byte> HAZIR_SERVIS_DURUM { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<int> DURUM_DEGISTIREN_KULLANICI_ID { get; set; }
        public Nullable<int> HAZIRLAYAN_KULLANICI_ID { get; set; }
        public Nullable<int> SERVIS_EDEN_KULLANICI_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> SILINME_TARIHI { get; set; }
        /// <summary>
        /// RECETE_DURUMU through KAMPANYA_TURU are short, with a range of -32,768 to 32,767.
        /// </summary>
        public Nullable<short> RECETE_DURUMU { get; set; }
        public Nullable<short> BILDIRIM_DURUMU { get; set; }
        public Nullable<System.DateTime> HAZIRLANMA_TARIHI { get; set; }
        public Nullable<System.DateTime> SERVIS_TARIHI { get; set; }
        public Nullable<short> URETIM_FISINE_ISLENDI { get; set; }
        public Nullable<short> SATIS_FISINE_ISLENDI { get; set; }
        public Nullable<short> KAMPANYA_TURU { get; set; }
        public Nullable<int> KAMPANYA_DETAY_ID { get; set; }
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
        public Nullable<int> PARENT_URUN_BIRIM_ID { get; set; }
        public Nullable<short> MENU_URUNU { get; set; }
        /// <summary>
        /// CIKARILACAK_URUNLER_STR and CIKARILACAK_URUNLER_JSON are independent strings, and
        /// setting one leaves the other unchanged.
        /// </summary>
        public string CIKARILACAK_URUNLER_STR { get; set; }
        public string CIKARILACAK_URUNLER_JSON { get; set; }
    }
}
