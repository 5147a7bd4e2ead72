/*
 * Maps rows of a database table or view to an Entity Framework entity keyed by TIG_SAYI alone. It
 * holds text codes, numeric balances and dates, all nullable except the key. The StringLength caps
 * are checked by Entity Framework validation before SaveChanges.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LV_001_01_TRDGRP
    {
        /// <summary>
        /// This is nullable and not part of the key, so several rows may share a value or leave it
        /// null.
        /// </summary>
        public int? CARI_REF { get; set; }

        public short? KULLANIM { get; set; }

        /// <summary>
        /// Validation rejects a value longer than 17 characters on save. For example, an
        /// 18-character code raises a validation error rather than being cut short.
        /// </summary>
        [StringLength(17)]
        public string CARI_KODU { get; set; }

        [StringLength(201)]
        public string CARI_UNVANI { get; set; }

        [StringLength(11)]
        public string OZEL_KOD { get; set; }

        [StringLength(11)]
        public string OZEL_KOD2 { get; set; }

        [StringLength(11)]
        public string OZEL_KOD3 { get; set; }

        [StringLength(11)]
        public string OZEL_KOD4 { get; set; }

        [StringLength(11)]
        public string OZEL_KOD5 { get; set; }

        [StringLength(11)]
        public string YETKI_KODU { get; set; }

        [StringLength(51)]
        public string TEL_NO1 { get; set; }

        [StringLength(51)]
        public string TEL_NO2 { get; set; }

        [StringLength(18)]
        public string CEP_TELEFONU { get; set; }

        [StringLength(21)]
        public string ULKE { get; set; }

        [StringLength(21)]
        public string SEHIR { get; set; }

        [StringLength(51)]
        public string ILCE { get; set; }

        [StringLength(17)]
        public string TIG_KODU { get; set; }

        [StringLength(51)]
        public string TIG_ACIKLAMA { get; set; }

        public double? BORC { get; set; }

        public double? ALACAK { get; set; }

        /// <summary>
        /// This maps to smalldatetime, which keeps only minutes and a narrower date range than
        /// DateTime. Seconds are therefore rounded on save, and dates outside that range fail.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? TARIH { get; set; }

        /// <summary>
        /// This is the sole key, and it is not generated by the database, so code must assign a
        /// unique value before insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TIG_SAYI { get; set; }

        public DateTime? DATE_ { get; set; }

        public short? BRANCH { get; set; }

        public double? BAKIYE { get; set; }
    }
}
