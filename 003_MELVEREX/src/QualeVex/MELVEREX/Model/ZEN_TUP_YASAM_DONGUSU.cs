/*
 * Plain data record that points to other rows only through nullable ids, such as
 * TUP_KIMLIK_KART_ID and STOK_HAREKET_ID, with no navigation properties. TUP_BARKOD_NO is carried
 * as separate text, so the id and the barcode can each be set without the other.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_TUP_YASAM_DONGUSU
    {
        public int ID { get; set; }
        public Nullable<int> STOK_HAREKET_ID { get; set; }
        public Nullable<int> TUP_KIMLIK_KART_ID { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string TUP_BARKOD_NO { get; set; }
        /// <summary>
        /// HAREKET_TIPI is an unconstrained nullable short; each value's meaning is fixed only by
        /// the code that writes and reads these rows.
        /// </summary>
        public Nullable<short> HAREKET_TIPI { get; set; }
        public Nullable<int> TESLIM_EDEN_CARI_ID { get; set; }
        public Nullable<int> TESLIM_ALAN_CARI_ID { get; set; }
        public Nullable<int> ISLEM_YAPILAN_CARI_ID { get; set; }
        /// <summary>
        /// ISLEM_KAYNAK_DEPO and ISLEM_HEDEF_DEPO are shorts while the party ids above are ints.
        /// Assigning an int to them needs an explicit cast, and in an unchecked context 40000
        /// becomes -25536.
        /// </summary>
        public Nullable<short> ISLEM_KAYNAK_DEPO { get; set; }
        public Nullable<short> ISLEM_HEDEF_DEPO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string ISLEM_NO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string ISLEM_PARTI_NO { get; set; }
        public Nullable<int> DOLUM_ISLEM_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public Nullable<short> TORSARO_GONDERILDI { get; set; }
        public Nullable<System.DateTime> TORSARO_GONDERIM_TARIHI { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string OZEL_ALAN2 { get; set; }
        public Nullable<short> OZEL_ALAN3 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN4 { get; set; }
        public Nullable<double> OZEL_ALAN5 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string ACIKLAMA { get; set; }
    
    }
}
