using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRANOREL
{
    /// <summary>
    /// Only PK_ID is non-nullable, so every loaded row needs a value there. TIME_STAMP is an int,
    /// not a DateTime.
    /// </summary>
    public class VW_RPR_SAATLIK_URUN_SATIS_RAPORU
    {
        /// <summary>
        /// PK_ID_0
        /// </summary>
        public long PK_ID { get; set; }

        /// <summary>
        /// TIME_STAMP_1 Nullable field
        /// </summary>
        public int? TIME_STAMP { get; set; }

        /// <summary>
        /// ISLEM_TARIHI_DATE_2 Nullable field
        /// </summary>
        public DateTime? ISLEM_TARIHI_DATE { get; set; }

        /// <summary>
        /// TOPLAM_TUTAR_3 Nullable field
        /// </summary>
        public decimal? TOPLAM_TUTAR { get; set; }
    }
}
