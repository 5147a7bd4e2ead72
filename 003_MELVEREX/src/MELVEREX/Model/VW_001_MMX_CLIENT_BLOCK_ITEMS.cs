/*
 * Maps one row that links a CARI_ID to an ITEM_ID, with a KISITLAMA_TURU value, an optional date
 * range, and copies of item text and CARI_UNVAN.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_CLIENT_BLOCK_ITEMS
    {
        /// <summary>
        /// There is no Key attribute; the name ID makes this property the key by convention, and
        /// DatabaseGenerated None keeps the database from assigning it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> ITEM_ID { get; set; }
        public Nullable<int> KISITLAMA_TURU { get; set; }
        /// <summary>
        /// Both dates are nullable, and nothing checks one against the other.
        /// </summary>
        public Nullable<DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<DateTime> BITIS_TARIHI { get; set; }
        /// <summary>
        /// The item text lengths match VW_001_ITEMS (CODE 25, NAME 51, STGRPCODE 25, SPECODE 11),
        /// so values copied from it fit.
        /// </summary>
        [StringLength(25)]
        public string ITEM_CODE { get; set; }
        [StringLength(51)]
        public string ITEM_NAME { get; set; }
        [StringLength(25)]
        public string ITEM_STGRPCODE { get; set; }
        [StringLength(11)]
        public string ITEM_SPECODE { get; set; }
        [StringLength(51)]
        public string ITEM_MARKA { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
    }
}
