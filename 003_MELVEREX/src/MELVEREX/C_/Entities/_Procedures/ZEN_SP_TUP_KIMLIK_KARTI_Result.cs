/*
 * Flat result record that combines one card's own identifiers, serial numbers, dates and
 * measurements with fields from related records. Those related fields are grouped by prefix:
 * TUP_SAHIBI, TUP_STOK, HAREKET, SON_DURUM and URETICI_FIRMA. Nullable types mark values that can
 * be absent, while the non-nullable numbers default to zero when unset.
 */
using System;

namespace MELVEREX.Entities
{

    public class ZEN_SP_TUP_KIMLIK_KARTI_Result
    {
        public int ID { get; set; }
        /// <summary>
        /// PARENT_ID is nullable, so a record with no parent can be told apart from one that points
        /// at ID 0.
        /// </summary>
        public Nullable<int> PARENT_ID { get; set; }
        public Nullable<int> TUP_STOK_ID { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_ENT { get; set; }
        public string SERI_NO_TORSARO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
        public string EK_BARKOD { get; set; }
        /// <summary>
        /// The three dates are nullable, so null means no date was supplied instead of falling back
        /// to a default DateTime.
        /// </summary>
        public Nullable<System.DateTime> URETIM_TARIHI { get; set; }
        public Nullable<System.DateTime> SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> GELECEK_TEST_TARIHI { get; set; }
        /// <summary>
        /// These values are held as strings, so any numeric comparison needs parsing first and must
        /// allow for null.
        /// </summary>
        public string ISLETME_BASINCI { get; set; }
        public string TEST_BASINCI { get; set; }
        public string STANDART_NO { get; set; }
        public string PI_KONTROL { get; set; }
        public string TUP_ET_KALINLIGI { get; set; }
        public string TUP_AGIRLIK { get; set; }
        public string TUP_SU_HACMI { get; set; }
        public string ACIKLAMA { get; set; }
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        public Nullable<short> HAREKET_DURUM_ID { get; set; }
        public Nullable<short> SON_DURUM_DEPO_ID { get; set; }
        public Nullable<int> SON_DURUM_MUSTERI_ID { get; set; }
        public Nullable<int> URETICI_FIRMA_ID { get; set; }
        public Nullable<int> SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID { get; set; }
        public Nullable<double> SON_GIRIS_GAZ_MIKTAR { get; set; }
        /// <summary>
        /// SON_VERILIS_FIYATI and DEPOZITO_DURUMU are non-nullable, so a missing value reads as 0
        /// and cannot be told apart from a real zero.
        /// </summary>
        public double SON_VERILIS_FIYATI { get; set; }
        public short DEPOZITO_DURUMU { get; set; }
        public string TUP_SAHIBI { get; set; }
        /// <summary>
        /// Borc and alacak appear as separate nullable doubles for both TUP_SAHIBI and
        /// SON_DURUM_MUSTERI, and no net balance is stored.
        /// </summary>
        public Nullable<double> TUP_SAHIBI_BORC { get; set; }
        public Nullable<double> TUP_SAHIBI_ALACAK { get; set; }
        public Nullable<short> TUP_STOK_AKTIF { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public string TUP_STOK_ADI2 { get; set; }
        public string TUP_STOK_ADI3 { get; set; }
        public string TUP_STOK_STGRPCODE { get; set; }
        public string TUP_STOK_SPECODE { get; set; }
        public string TUP_STOK_SPECODE2 { get; set; }
        public string TUP_STOK_SPECODE3 { get; set; }
        public string TUP_STOK_SPECODE4 { get; set; }
        public string TUP_STOK_SPECODE5 { get; set; }
        public Nullable<int> TUP_STOK_BIRIM_SET_ID { get; set; }
        public string HAREKET_DURUM_ADI { get; set; }
        public Nullable<short> HAREKET_GIRIS_CIKIS { get; set; }
        /// <summary>
        /// Holds JSON text as a plain string, and nothing here parses or checks it.
        /// </summary>
        public string HAREKET_SONRAKI_ASAMA_JSON { get; set; }
        public string HAREKET_MODUL_KODU { get; set; }
        public string SON_DURUM_MUSTERI { get; set; }
        public Nullable<double> SON_DURUM_MUSTERI_BORC { get; set; }
        public Nullable<double> SON_DURUM_MUSTERI_ALACAK { get; set; }
        public string URETICI_FIRMA_CODE { get; set; }
        public string URETICI_FIRMA_UNVAN { get; set; }
        public string URETICI_FIRMA_UNVAN2 { get; set; }
        public string SON_DURUM_DEPO { get; set; }
        public Nullable<short> BARKOD_BASILDI { get; set; }
        /// <summary>
        /// MIKTAR is a non-nullable int, whereas SON_GIRIS_GAZ_MIKTAR is a nullable double.
        /// </summary>
        public int MIKTAR { get; set; }
    }
}
