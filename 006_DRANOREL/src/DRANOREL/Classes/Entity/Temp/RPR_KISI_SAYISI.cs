/*
 * Pairs a SIPARIS_ID with a KISI_SAYISI; both are plain ints that default to 0.
 */
namespace DRANOREL.Entity
{
    public class RPR_KISI_SAYISI
    {
        public int SIPARIS_ID { get; set; }
        public int KISI_SAYISI { get; set; }
    }
}
