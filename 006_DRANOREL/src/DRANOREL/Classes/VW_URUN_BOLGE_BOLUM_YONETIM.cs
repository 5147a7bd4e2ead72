/*
 * Eleven-column row shape with no logic. ID is the only non-nullable value; every other column is
 * a nullable value type or a string.
 */
namespace DRANOREL
{
    public class VW_URUN_BOLGE_BOLUM_YONETIM
    {
        public int     ID               { get; set; }
        public int?    URUN_ID          { get; set; }
        public int?    BOLGE_ID         { get; set; }
        public int?    BOLUM_ID         { get; set; }
        public string  URUN_ADI         { get; set; }
        public int?    KATEGORI_ID      { get; set; }
        public string  BOLGE_ADI        { get; set; }
        public string  BOLUM_ADI        { get; set; }
        public long?   RATING           { get; set; }
        public bool?   AKTIF            { get; set; }
        public int?    ANA_KATEGORI_ID  { get; set; }
    }
}
