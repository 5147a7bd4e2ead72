/*
 * Report result holding an untyped list object, a typed list of VW_RPR_ODEME_DETAY rows and six
 * decimal totals. Nothing here computes or cross-checks those totals.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public  class GenelRapor
    {
        public object RaporListe { get; set; }
        public List<VW_RPR_ODEME_DETAY> OdemeTipleri { get; set; }
        public decimal IndirimToplam { get; set; }
        public decimal SilinenToplam { get; set; }
        public decimal IkramToplam { get; set; }
        public decimal IadeToplam { get; set; }
        public decimal AraToplam { get; set; }
        public decimal NetToplam { get; set; }
    }
}
