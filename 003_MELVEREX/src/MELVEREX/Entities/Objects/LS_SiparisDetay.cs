/*
 * Extends LG_001_01_ORFLINE with line-level extras: three nullable discounts, integer ids, barcode
 * and description strings, and SERI_LOT fields.
 */
using MELVEREX.Model;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Entities.Objects
{
    /// <summary>
    /// NotMapped keeps this type out of table mapping, like LS_Siparis.
    /// </summary>
    [NotMapped]
    public class LS_SiparisDetay : LG_001_01_ORFLINE
    {
        public int PK_ID { get; set; }
        public double? DISCOUNT1 { get; set; }
        public double? DISCOUNT2 { get; set; }
        public double? DISCOUNT3 { get; set; }

        public int? EntegreSistemStokID { get; set; }

        public short? TUP_HAREKET_TUR_ID { get; set; }
        public int? TKK_ID { get; set; }
        public string TUP_BARKOD { get; set; }
        public string TYD_ACIKLAMA { get; set; }

        public string ITEM_CODE { get; set; }
        public string SERI_LOT_NO { get; set; }

        /// <summary>
        /// Defaults to -1, while the other SERILOT integers start at 0.
        /// </summary>
        public int SERI_LOT_ID { get; set; } = -1;
        public int SERILOT_GIREN_STLINE_ID { get; set; }
        public int SERILOT_GIREN_LINE_ID { get; set; }
        public double SERILOT_GIREN_MIKTAR { get; set; }


    }
}
