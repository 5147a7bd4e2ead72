/*
 * Flat row shape of thirty columns. ID and URUN_BIRIM_ID are required ints, and every other column
 * is nullable or a string. It matches VW_URUN_BOLGE_BOLUM_AKILLI_MASA minus that class's eight
 * extra columns, but the two share no base type, so a column change in one does not reach the
 * other.
 */
namespace DRANOREL
{
    public class VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS
    {
        public  int       ID                  { get; set; }
        public  int       URUN_BIRIM_ID       { get; set; }
        public  string    URUN_ADI            { get; set; }
        public  string    URUN_KODU           { get; set; }
        public  int?      KATEGORI_ID         { get; set; }
        public  int?      URUN_SIRA           { get; set; }
        public  bool?     SECENEKLI_URUN      { get; set; }
        public  string    URUN_RESIM          { get; set; }
        /// <summary>
        /// byte? caps the value at 255, and it may be null.
        /// </summary>
        public  byte?     URUN_TIP            { get; set; }
        public  bool?     PLU                 { get; set; }
        public  long?     RATING              { get; set; }
        public  int?      URUN_KATEGORI_ID    { get; set; }
        public  bool?     AKTIF               { get; set; }
        public  string    BOLGE_ADI           { get; set; }
        public  string    BOLUM_ADI           { get; set; }
        public  int?      URUN_ID             { get; set; }
        public  int?      BOLGE_ID            { get; set; }
        public  int?      BOLUM_ID            { get; set; }
        public  int?      BIRIM_ID            { get; set; }
        /// <summary>
        /// Only one nullable decimal price is kept here, with no previous-price column.
        /// </summary>
        public  decimal?  FIYAT               { get; set; }
        public  short?    FIYAT_TIP           { get; set; }
        public  bool?     SATIS_GRUPLAMA      { get; set; }
        public  string    BIRIM_BARKOD        { get; set; }       
        public  bool?     ANA_BIRIM           { get; set; }
        /// <summary>
        /// These are double rather than decimal, so unit ratios carry floating-point rounding.
        /// </summary>
        public  double?   ANA_BIRIM_DEGER     { get; set; }
        public  double?   BIRIM_DEGER         { get; set; }
        public  string    KATEGORI_ADI        { get; set; }
        public  string    BIRIM_ADI           { get; set; }
        public  string    BIRIM_KODU          { get; set; }
        public  int?      ANA_KATEGORI_ID     { get; set; }
    }
}
