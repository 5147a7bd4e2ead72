/*
 * Holds one row with KULLANICI_ID, SIPARIS_ID, CARI_ID, URUN_ID and BIRIM_DETAY_ID references, a
 * MIKTAR and a FIYAT, an ISLEM_TARIHI, and two spare fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_LOG
    {
        public MMX_LOG()
        {

        }

        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BIRIM_DETAY_ID { get; set; }
        /// <summary>
        /// MIKTAR and FIYAT are doubles, so they carry binary floating-point rounding rather than
        /// exact decimal digits.
        /// </summary>
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<double> FIYAT { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        [StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
    }
}
