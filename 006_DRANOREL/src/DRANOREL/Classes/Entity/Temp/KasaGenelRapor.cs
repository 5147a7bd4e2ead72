/*
 * Holds an untyped list object, a list of VW_RPR_KASA_HAREKET rows and one decimal total.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public  class KasaGenelRapor
    {
        public object RaporListe { get; set; }
        public List<VW_RPR_KASA_HAREKET> OdemeTipleri { get; set; }
        public decimal NetToplam { get; set; }
    }
}
