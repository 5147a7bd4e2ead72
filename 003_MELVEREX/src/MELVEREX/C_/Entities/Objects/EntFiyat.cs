/*
 * Carries decimal price totals. Nothing here computes them, so whoever fills the object must keep
 * the totals consistent with each other.
 */
namespace MELVEREX.Entities.Objects
{
    public class EntFiyat
    {
        public decimal TOPLAM { get; set; }
        /// <summary>
        /// KDV HARİÇ
        /// </summary>
        public decimal ARATOPLAM { get; set; }
        public decimal TOPLAM_KDV { get; set; }
        /// <summary>
        /// TOPLAM+KDV
        /// </summary>
        public decimal GENELTOPLAM { get; set; }
        public decimal TOPLAM_ISKONTO { get; set; }
        public decimal KDV_ORANI { get; set; }

    }
}
