/*
 * Holds one flattened order line with no logic: ids, amount, price, VAT and discounts, unit,
 * client and stock details, and precomputed line totals.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    public class SiparisDetayView
    {
        public int PK_ID { get; set; }
        public int ORDFICHEREF { get; set; }
        public int STOCKREF { get; set; }

        public decimal AMOUNT { get; set; }
        /// <summary>
        /// PRICE and AMOUNT are decimal but VAT and the discounts are double, so arithmetic across
        /// them needs explicit conversions.
        /// </summary>
        public decimal PRICE { get; set; }
        public Double VAT { get; set; }
        public Int16 VATINC { get; set; }
        public Double DISCOUNT1 { get; set; }
        public Double DISCOUNT2 { get; set; }
        public Double DISCOUNT3 { get; set; }

        public int UOMREF { get; set; }

        public int CLIENTREF { get; set; }

        public string SPEC_FIELD1 { get; set; }
        public string CARI { get; set; }
        public string CARI_KODU { get; set; }

        /// <summary>
        /// CARI_DEBIT is nullable while CARI_CREDIT is not, so a missing debit reads as null but a
        /// missing credit as 0.
        /// </summary>
        public decimal? CARI_DEBIT { get; set; }
        public decimal CARI_CREDIT { get; set; }

        public string UNITLINE_CODE { get; set; }
        public string UNITLINE_NAME { get; set; }

        public string IMAGE { get; set; }
        public string STOCK_NAME { get; set; }
        public string STOCK_NAME2 { get; set; }


        public string SATIR_ACIKLAMASI { get; set; }
        public string STOK_KODU { get; set; }
        public string UNIT_BARCODE { get; set; }

        /// <summary>
        /// These totals are stored values; nothing here recomputes them from AMOUNT, PRICE or the
        /// discounts.
        /// </summary>
        public decimal SATIR_TOPLAM { get; set; }
        public decimal SATIR_ARA_TOPLAM { get; set; }
        public decimal SATIR_KDV_TOPLAM { get; set; }
        public decimal SATIR_GENEL_TOPLAM { get; set; }
        public decimal SATIR_ISKONTO_TOPLAM { get; set; }

        public int GRUP_ADET { get; set; }

    }


}
