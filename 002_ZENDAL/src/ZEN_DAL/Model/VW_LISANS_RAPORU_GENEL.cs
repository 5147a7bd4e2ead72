/*
 * Holds an int UYGULAMA_ID, its UYGULAMA_ADI and three nullable ints. A null in any of the three
 * stays null under + arithmetic.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_LISANS_RAPORU_GENEL
    {
        public int UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public Nullable<int> TOPLAM_CARI { get; set; }
        public Nullable<int> TOPLAM_AKTIF_CARI { get; set; }
        public Nullable<int> TOPLAM_LISANSLI_CARI { get; set; }
    }
}
