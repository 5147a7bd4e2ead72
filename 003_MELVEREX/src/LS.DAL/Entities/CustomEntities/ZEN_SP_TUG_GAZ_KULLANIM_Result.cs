/*
 * Flat result row pairing a TUP_ side with a GAZ_ side. Each side carries the same column set: a
 * unit set id, stock id, unit detail id, barcode, two DONUSUM values, MBD_ANABIRIM/ADI/KODU, a
 * stock active flag, three stock names, five special codes and a stock unit set id. The row-level
 * columns are ID, KULLANIM_MIKTARI, LOGO_CARPANI_KULLAN, SIRA and ADR_AKTIF. Only ID is
 * non-nullable, so every other numeric or flag value may be null, which is distinct from 0. The
 * class holds data only; nothing here checks that the two sides agree.
 */
using System;

namespace MELVEREX.Entities
{
    public class ZEN_SP_TUP_GAZ_KULLANIM_Result
    {
        public int ID { get; set; }
        public Nullable<int> TUP_BIRIM_SET_ID { get; set; }
        public Nullable<int> GAZ_BIRIM_SET_ID { get; set; }
        public Nullable<double> KULLANIM_MIKTARI { get; set; }
        /// <summary>
        /// Flags are Nullable&lt;short&gt;, so any test on them must handle null as well as numeric
        /// values.
        /// </summary>
        public Nullable<short> LOGO_CARPANI_KULLAN { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> ADR_AKTIF { get; set; }
        public Nullable<int> TUP_STOK_ID { get; set; }
        public Nullable<int> TUP_BIRIM_DETAY_ID { get; set; }
        public string TUP_BIRIM_BARKOD { get; set; }
        public Nullable<double> TUP_DONUSUM1 { get; set; }
        public Nullable<double> TUP_DONUSUM2 { get; set; }
        public Nullable<int> GAZ_STOK_ID { get; set; }
        public Nullable<int> GAZ_BIRIM_DETAY_ID { get; set; }
        public string GAZ_BIRIM_BARKOD { get; set; }
        public Nullable<double> GAZ_DONUSUM1 { get; set; }
        public Nullable<double> GAZ_DONUSUM2 { get; set; }
        public Nullable<short> TUP_MBD_ANABIRIM { get; set; }
        public string TUP_MBD_ADI { get; set; }
        public string TUP_MBD_KODU { get; set; }
        public Nullable<short> GAZ_MBD_ANABIRIM { get; set; }
        public string GAZ_MBD_ADI { get; set; }
        public string GAZ_MBD_KODU { get; set; }
        public Nullable<short> TUP_STOK_AKTIF { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public string TUP_STOK_ADI2 { get; set; }
        public string TUP_STOK_ADI3 { get; set; }
        public string TUP_STOK_SPECODE { get; set; }
        public string TUP_STOK_SPECODE2 { get; set; }
        public string TUP_STOK_SPECODE3 { get; set; }
        public string TUP_STOK_SPECODE4 { get; set; }
        public string TUP_STOK_SPECODE5 { get; set; }
        public Nullable<int> TUP_STOK_BIRIM_SET_ID { get; set; }
        public Nullable<short> GAZ_STOK_AKTIF { get; set; }
        public string GAZ_STOK_ADI { get; set; }
        public string GAZ_STOK_ADI2 { get; set; }
        public string GAZ_STOK_ADI3 { get; set; }
        public string GAZ_STOK_SPECODE { get; set; }
        public string GAZ_STOK_SPECODE2 { get; set; }
        public string GAZ_STOK_SPECODE3 { get; set; }
        public string GAZ_STOK_SPECODE4 { get; set; }
        public string GAZ_STOK_SPECODE5 { get; set; }
        public Nullable<int> GAZ_STOK_BIRIM_SET_ID { get; set; }
    }
}
