/*
 * Holds a SOZLESME_BASLIK of up to 250 characters, an unlimited SOZLESME_ICERIK text, a CARI_ID,
 * three dates and two spare fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_SOZLESME
    {
        public MMX_SOZLESME()
        {

        }
        public int ID { get; set; }
        [StringLength(250)]
        public string SOZLESME_BASLIK { get; set; }
        public string SOZLESME_ICERIK { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        /// <summary>
        /// BASLANGIC_TARIHI and BITIS_TARIHI are each nullable, so code comparing them must handle
        /// either one being absent.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<int> OZEL_ALAN2 { get; set; }
    }
}
