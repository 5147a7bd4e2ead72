/*
 * Row shape mixing required and nullable columns. ID, URUN_ID and the five short KDV columns are
 * non-nullable, so they read as zero when unset. All the other columns are nullable or strings.
 */
namespace DRANOREL
{
    public class VW_URUN_MENU_URUN
    {
        public  int     ID                      { get; set; }
        /// <summary>
        /// Nullable decimal; no price arithmetic happens in this class.
        /// </summary>
        public  decimal? FIYAT_FARK             { get; set; }
        public  int? URUN_BIRIM_ID              { get; set; }
        public  int? URUN_MENU_ID               { get; set; }
        public  int? BIRIM_ID                   { get; set; }
        public  string BIRIM_ADI                { get; set; }
        public  string URUN_ADI                 { get; set; }
        public  string URUN_RESIM               { get; set; }
        public  bool? SECENEKLI_URUN            { get; set; }
        public  string URUN_MENU_ADI            { get; set; }
        public  int? URUN_MENU_SIRA             { get; set; }
        public  bool? ANA_BIRIM                 { get; set; }
        public  double? ANA_BIRIM_DEGER         { get; set; }
        public  string BIRIM_BARKOD             { get; set; }
        public  double? BIRIM_DEGER             { get; set; }
        /// <summary>
        /// A second nullable unit reference on the same row, kept separate from URUN_BIRIM_ID.
        /// </summary>
        public  int? PARENT_URUN_BIRIM_ID       { get; set; }
        /// <summary>
        /// The name has two underscores; any mapping by column name has to use it exactly as
        /// spelled.
        /// </summary>
        public  short KDV__SATIS                { get; set; }
        public  short KDV_IADE                  { get; set; }
        public  short KDV_PERAKENDE_IADE        { get; set; }
        public  short KDV_PERAKENDE_SATIS       { get; set; }
        public  short KDV_SATINALMA             { get; set; }
        public  int URUN_ID                     { get; set; }
     
    }
}
