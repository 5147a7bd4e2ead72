/*
 * Each report class pairs a row list with two decimal totals. The totals are set separately rather
 * than summed from the list here, so they must be kept in step with it.
 */
using MELVEREX.Model;
using System.Collections.Generic;

namespace MELVEREX.Entities.Raporlar
{
    public class KasaHareketleri
    {
        public List<VW_001_01_KSLINES> RaporListe { get; set; }
        public decimal ToplamGiris { get; set; }
        public decimal ToplamCikis { get; set; }

    }
    public class CariHareketAnalizi
    {
        public List<MV_RPR_001_01_MIND_CARI_HAREKET_ANALIZI> CariHareketleri { get; set; }
        public decimal ToplamAlacak { get; set; }
        public decimal ToplamBorc { get; set; }

    }
}
