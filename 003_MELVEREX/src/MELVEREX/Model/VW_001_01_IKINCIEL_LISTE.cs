/*
 * Maps one row whose identity is the pair LOGICALREF and CIKIS, with nullable double amounts and
 * rates, a nullable date and two text fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_IKINCIEL_LISTE
    {
        /// <summary>
        /// LOGICALREF alone need not be unique here; uniqueness holds only for LOGICALREF together
        /// with CIKIS.
        /// </summary>
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int? STOCKREF { get; set; }
        [StringLength(201)]
        public string CARI { get; set; }
        [StringLength(251)]
        public string LINEEXP { get; set; }
        public Double? ALIS_FIYATI { get; set; }
        public Double? KDV_HARIC_ALIS_FIYATI { get; set; }
        public Double? TOPLAM_KDV { get; set; }
        public Double? KDV_ORANI { get; set; }
        public Double? KDV_HARIC_TOPLAM_MASRAF { get; set; }
        public Double? KDV_TOPLAM_TOPLAM_MASRAF { get; set; }
        public Double? TOPLAM_MASRAF { get; set; }
        [StringLength(41)]
        public string SPECODE2 { get; set; }
        public DateTime? SATIN_ALMA_TARIHI { get; set; }
        public Double? GIRIS { get; set; }
        /// <summary>
        /// CIKIS is the second key part and a non-nullable double, so a row is found only by exact
        /// equality; 1.0 and 0.9999999999 are different keys. A null column value cannot be loaded
        /// into it.
        /// </summary>
        [Key, Column(Order = 1)]
        public Double CIKIS { get; set; }
        public Double? KDV_HARIC_TOPLAM_SATIS { get; set; }
        public Double? KDV_TOPLAM_TOPLAM_SATIS { get; set; }
        public Double ? TOPLAM_SATIS { get; set; }
    }
}
