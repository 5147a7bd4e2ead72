/*
 * Links CARI_ID and ITEM_ID with a KISITLAMA_TURU code and a BASLANGIC_TARIHI and BITIS_TARIHI
 * date pair, all nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_BLOCK_ITEMS
    {

        public MMX_CLIENT_BLOCK_ITEMS()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> ITEM_ID { get; set; }
        public Nullable<int> KISITLAMA_TURU { get; set; }
        /// <summary>
        /// Each date is nullable on its own, so code comparing them must handle either one being
        /// null.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }

    }
}
