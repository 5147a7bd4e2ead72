/*
 * Input record for a stock item. The prices are decimal, while KDV and the two conversion factors
 * are double, so arithmetic that mixes them needs an explicit cast.
 */
namespace MELVEREX.Entities.Objects
{
    public class EntHizliStok
    {
        public string ADI { get; set; }
        public string BARKOD { get; set; }
        public int BIRIM_ID { get; set; }
        public decimal SATIS_FIYATI { get; set; }
        public decimal SATIN_ALMA_FIYATI { get; set; }
        public bool PLU { get; set; }
        public double KDV { get; set; }
        public bool KDV_DAHIL { get; set; }
        public int BIRIM_SET_ID { get; set; }
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }

        public string OZEL_KOD4 { get; set; }
    }
}
