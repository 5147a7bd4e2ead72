/*
 * Five decimal totals with no logic; each defaults to zero, and no relation between them is
 * enforced.
 */
namespace DRANOREL.Entity
{
    public class FiyatEnt
    {
        public decimal GenelToplam { get; set; }
        public decimal Toplam { get; set; }
        public decimal OdenenToplam { get; set; }
        public decimal OnaylanmamisIndirimliGenelToplam { get; set; }
        public decimal IndirimliGenelToplam { get; set; }
    }
}
