/*
 * Flat row shape in which only ID and URUN_BIRIM_ID are required ints; every other column is
 * nullable or a string, so it may be absent. It has every column of
 * VW_URUN_BOLGE_BOLUM_MOBIL_SERVIS with the same types, plus eight more. The two share no base
 * type, so editing one does not change the other.
 */
using System;

namespace DRANOREL
{
    public class VW_URUN_BOLGE_BOLUM_AKILLI_MASA
    {
        public int        ID                { get; set; }
        public int        URUN_BIRIM_ID     { get; set; }
        public string     URUN_ADI          { get; set; }
        public string     URUN_KODU         { get; set; }
        public int?       KATEGORI_ID       { get; set; }
        public int?       URUN_SIRA         { get; set; }
        /// <summary>
        /// Boolean? and bool? name the same type, so this matches the other flags.
        /// </summary>
        public Boolean?   SECENEKLI_URUN    { get; set; }
        public string     URUN_RESIM        { get; set; }
        /// <summary>
        /// byte? limits the value to 0–255 or null.
        /// </summary>
        public byte?      URUN_TIP          { get; set; }
        public bool?      PLU               { get; set; }
        public long?      RATING            { get; set; }
        public int?       URUN_KATEGORI_ID  { get; set; }
        public bool?      AKTIF             { get; set; }
        public string     BOLGE_ADI         { get; set; }
        public string     BOLUM_ADI         { get; set; }
        public int?       URUN_ID           { get; set; }
        public int?       BOLGE_ID          { get; set; }
        public int?       BOLUM_ID          { get; set; }
        public int?       BIRIM_ID          { get; set; }
        public string     ACIKLAMA          { get; set; }
        public string     ICINDEKILER       { get; set; }
        /// <summary>
        /// Kept as strings, so HAZIRLANMA_SURESI and KALORI_DEGERI are not validated as numbers and
        /// may hold any text.
        /// </summary>
        public string     HAZIRLANMA_SURESI { get; set; }
        public string     KALORI_DEGERI     { get; set; }
        /// <summary>
        /// FIYAT and ONCEKI_FIYAT are separate nullable decimals; nothing here relates them or
        /// computes a difference.
        /// </summary>
        public decimal?   FIYAT             { get; set; }
        public decimal?   ONCEKI_FIYAT      { get; set; }
        /// <summary>
        /// These three are short?, not bool?, so they can hold values other than 0 and 1.
        /// </summary>
        public short?     ONE_CIKAN_URUN    { get; set; }
        public short?     KAMPANYALI_URUN   { get; set; }
        public short?     INDIRIMLI_URUN    { get; set; }
        public short?     FIYAT_TIP         { get; set; }     
        public bool?      SATIS_GRUPLAMA    { get; set; }
        public string     BIRIM_BARKOD      { get; set; }     
        public bool?      ANA_BIRIM         { get; set; }
        /// <summary>
        /// ANA_BIRIM_DEGER and BIRIM_DEGER are double, not decimal, so ratios built from them carry
        /// binary floating-point rounding.
        /// </summary>
        public double?    ANA_BIRIM_DEGER   { get; set; }
        public double?    BIRIM_DEGER       { get; set; }
        public string     KATEGORI_ADI      { get; set; }
        public string     BIRIM_ADI         { get; set; }
        public string     BIRIM_KODU        { get; set; }
        public int?       ANA_KATEGORI_ID   { get; set; }
    }
}
