/*
 * Averages the like ratings over all approved product comments.
 */
using System.Collections.Generic;
using System.Linq;
using DRANOREL;

namespace VELRILOR.Business
{
    public class BLL_URUN_YORUM : BllBaseAbstract<TBL_URUN_YORUM>
    {
        public decimal UrunYorumRatingGetir()
        {
            int begeniOrani = 0;
            int urunYorumSayisi = 0;

            List<TBL_URUN_YORUM> urunYorumList = new BLL_URUN_YORUM()
                .GetAll(p => p.ONAYLANDI == true).ToList();

            foreach (var item in urunYorumList)
            {
                // Comments with no rating are skipped. For example, ratings 4, 5 and none give
                // (4+5)/2 = 4.5.
                if (!item.BEGENI_ORANI.HasValue) continue;
                byte ort = item.BEGENI_ORANI.Value;
                begeniOrani += ort;
                urunYorumSayisi++;
            }
            // With no rated comments the result is 0. The decimal cast keeps fractions.
            decimal urunRating = urunYorumSayisi == 0 ? 0 : (decimal)begeniOrani / urunYorumSayisi;
            return urunRating;
        }
    }
}
