/*
 * Flat product record that also carries a nested list of VW_URUN_BIRIM_BAZLI rows, so one instance
 * holds a product and all its unit entries together. Nothing here checks that the nested rows
 * belong to URUN_ID.
 */
using System.Collections.Generic;

namespace DRANOREL.Entity
{
    public class BirimBazliUrunlerEnt
    {
        public int URUN_ID { get; set; }
        public string URUN_ADI { get; set; }
        public string URUN_KODU { get; set; }
        public int KATEGORI_ID { get; set; }
        public int URUN_SIRA { get; set; }
        public int BOLUM_ID { get; set; }
        public bool SECENEKLI_URUN { get; set; }
        public string URUN_RESIM { get; set; }
        public int URUN_TIP { get; set; }
        /// <summary>
        /// Nullable, unlike SECENEKLI_URUN, so null is a third state distinct from false.
        /// </summary>
        public bool? PLU { get; set; }
        public string KATEGORI_ADI { get; set; }
        public List<VW_URUN_BIRIM_BAZLI> URUN_BIRIMLERI { get; set; }
    }
}
