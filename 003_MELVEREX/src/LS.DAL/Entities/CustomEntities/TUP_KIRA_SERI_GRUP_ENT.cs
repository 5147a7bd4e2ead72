/*
 * Groups TUP_KIRA_SERI_BAZLI rows under one CARI_ID; DETAYLAR is null until it is assigned.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class TUP_KIRA_SERI_GRUP_ENT
    {
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public double TOPLAM_GUN { get; set; }

        public List<TUP_KIRA_SERI_BAZLI> DETAYLAR { get; set; }
    }
}
