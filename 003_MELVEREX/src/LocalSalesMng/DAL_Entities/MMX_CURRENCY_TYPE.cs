/*
 * Holds one MMX_CURRENCY_TYPE row: name and symbol strings, DovizTipi and Birim ints, four double
 * rates, three OzelAlan strings, IslemTarihi with a user reference, project, firm and integration
 * codes, and nullable Aktif, EsitlemeSaglandi and VarsayilanDovizTipi flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CURRENCY_TYPE
    {
        public MMX_CURRENCY_TYPE()
        {

        }

        public int ID { get; set; }
        [StringLength(50)]
        public string DovizAdi { get; set; }
        [StringLength(50)]
        public string DovizKisaltma { get; set; }
        [StringLength(50)]
        public string DovizSimgeFa { get; set; }
        /// <summary>
        /// DovizSimge is limited to 10 characters, while the other name and code strings allow 50.
        /// </summary>
        [StringLength(10)]
        public string DovizSimge { get; set; }
        [StringLength(50)]
        public string DovizKodu { get; set; }
        public Nullable<int> DovizTipi { get; set; }
        public Nullable<int> Birim { get; set; }
        /// <summary>
        /// The four rates are doubles and so carry binary floating-point rounding; code that needs
        /// exact amounts must allow for that.
        /// </summary>
        public Nullable<double> DovizAlisForex { get; set; }
        public Nullable<double> DovizSatisForex { get; set; }
        public Nullable<double> EfektifAlis { get; set; }
        public Nullable<double> EfektifSatis { get; set; }
        [StringLength(50)]
        public string OzelAlan1 { get; set; }
        [StringLength(50)]
        public string OzelAlan2 { get; set; }
        [StringLength(50)]
        public string OzelAlan3 { get; set; }
        public Nullable<System.DateTime> IslemTarihi { get; set; }
        public Nullable<int> IslemiYapanKullaniciID { get; set; }
        /// <summary>
        /// ProjeKodu and FirmaKodu allow at most 11 characters, while EntegrasyonKodu allows 255.
        /// </summary>
        [StringLength(11)]
        public string ProjeKodu { get; set; }
        [StringLength(11)]
        public string FirmaKodu { get; set; }
        [StringLength(255)]
        public string EntegrasyonKodu { get; set; }
        public Nullable<bool> EsitlemeSaglandi { get; set; }
        public Nullable<bool> Aktif { get; set; }
        /// <summary>
        /// SonGuncellenme and SonGuncellenmeEntegrasyon are separate timestamps, so one can change
        /// without the other.
        /// </summary>
        public Nullable<System.DateTime> SonGuncellenme { get; set; }
        public Nullable<System.DateTime> SonGuncellenmeEntegrasyon { get; set; }
        public Nullable<bool> VarsayilanDovizTipi { get; set; }
    }
}
