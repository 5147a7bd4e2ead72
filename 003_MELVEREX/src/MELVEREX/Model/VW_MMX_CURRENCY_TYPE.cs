/*
 * An entity for one record with name, code and symbol text columns, nullable double rate columns,
 * audit timestamps and nullable flags. ID is required and supplied by the application, and every
 * other column may be null.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class VW_MMX_CURRENCY_TYPE
    {
        /// <summary>
        /// DatabaseGeneratedOption.None overrides the identity convention for this single int key,
        /// so callers must set ID before inserting.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        [StringLength(50)]
        public string DovizAdi { get; set; }

        [StringLength(50)]
        public string DovizKisaltma { get; set; }

        [StringLength(50)]
        public string DovizSimgeFa { get; set; }

        [StringLength(10)]
        public string DovizSimge { get; set; }

        [StringLength(50)]
        public string DovizKodu { get; set; }

        public int? DovizTipi { get; set; }

        public int? Birim { get; set; }

        /// <summary>
        /// The rate columns are double?, so they hold binary floating-point values that may not
        /// round-trip exact decimal figures. A null rate is distinct from zero.
        /// </summary>
        public double? DovizAlisForex { get; set; }

        public double? DovizSatisForex { get; set; }

        public double? EfektifAlis { get; set; }

        public double? EfektifSatis { get; set; }

        public double? RATES4 { get; set; }

        public double? RATES3 { get; set; }

        public double? RATES2 { get; set; }

        public double? RATES1 { get; set; }

        [StringLength(50)]
        public string OzelAlan1 { get; set; }

        [StringLength(50)]
        public string OzelAlan2 { get; set; }

        [StringLength(50)]
        public string OzelAlan3 { get; set; }

        public DateTime? IslemTarihi { get; set; }

        public int? IslemiYapanKullaniciID { get; set; }

        [StringLength(11)]
        public string ProjeKodu { get; set; }

        [StringLength(11)]
        public string FirmaKodu { get; set; }

        [StringLength(255)]
        public string EntegrasyonKodu { get; set; }

        /// <summary>
        /// Each bool? flag here has three states, so code testing it must decide how to treat null.
        /// For example, the test == true treats null the same as false.
        /// </summary>
        public bool? EsitlemeSaglandi { get; set; }

        public bool? Aktif { get; set; }

        public DateTime? SonGuncellenme { get; set; }

        public DateTime? SonGuncellenmeEntegrasyon { get; set; }

        public bool? VarsayilanDovizTipi { get; set; }
    }
}
