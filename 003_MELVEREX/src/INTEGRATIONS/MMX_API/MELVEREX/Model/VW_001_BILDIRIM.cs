/*
 * Maps a record keyed by ID, MMX_CLIENT_JSON_ARRAY and MMX_CLIENT_AUTH_JSON_ARRAY. Its text
 * columns ICERIK, KULLANICILAR and MODULLER are strings with no length limit.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_BILDIRIM
    {
        [Key, Column(Order = 0)]
        public int ID { get; set; }

        public Nullable<short> TUR { get; set; }

        [StringLength(250)]
        public string BASLIK { get; set; }

        public string ICERIK { get; set; }

        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }

        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }

        public string MODUL_JSON_ARRAY { get; set; }

        /// <summary>
        /// The key has three parts in this order, so one ID paired with different JSON array
        /// strings gives different entities. This part has no length cap, while the third part is
        /// capped at 200 characters.
        /// </summary>
        [Key, Column(Order = 1)]
        public string MMX_CLIENT_JSON_ARRAY { get; set; }

        [Key, Column(Order = 2)]
        [StringLength(200)]
        public string MMX_CLIENT_AUTH_JSON_ARRAY { get; set; }

        public string KULLANICILAR { get; set; }


        public string MODULLER { get; set; }
    }

}
