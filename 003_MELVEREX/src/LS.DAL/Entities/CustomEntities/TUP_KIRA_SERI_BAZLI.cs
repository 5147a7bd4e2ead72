/*
 * Holds one row with nullable STOCKREF and day-count fields plus non-nullable CARI_ID and
 * BIRIM_FIYAT. It has no logic, so nulls pass straight through to callers, and an unset CARI_ID or
 * BIRIM_FIYAT reads as 0. TUP_KIRA_SERI_GRUP_ENT.DETAYLAR collects these rows.
 */
using System;

namespace MELVEREX.Entities
{
    public class TUP_KIRA_SERI_BAZLI
    {
        public int ID { get; set; }

        public Nullable<int> STOCKREF { get; set; }


        public Nullable<double> KIRA_GUN_SAYISI { get; set; }

        public Nullable<double> KATSAYI { get; set; }

        public Nullable<double> TOPLAM_KIRA_GUN_SAYISI { get; set; }

        public Nullable<double> ODENEN_GUN_SERI_BAZLI { get; set; }

        public string CARI_UNVAN { get; set; }

        public int CARI_ID { get; set; }

        public string STOK_ADI { get; set; }

        public double BIRIM_FIYAT { get; set; }

        public string SERI_NO { get; set; }

        public string SERI_NO_URETICI { get; set; }

        public Nullable<double> ODENECEK_GUN_SERI_BAZLI { get; set; }

        public Nullable<double> ODENECEK_GUN_TOPLAMI_SERI_BAZLI { get; set; }
    }
}
