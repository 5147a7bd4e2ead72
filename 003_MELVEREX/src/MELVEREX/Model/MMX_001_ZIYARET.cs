/*
 * Entity Framework entity keyed by ID by convention. Each row holds CARI_ID and MMX_CLIENT_ID, a
 * date, a title, an unbounded body, coordinates, and a contact name and number.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class MMX_001_ZIYARET
    {
        public int ID { get; set; }

        public int? CARI_ID { get; set; }

        public int? MMX_CLIENT_ID { get; set; }

        public DateTime? TARIH { get; set; }

        [StringLength(250)]
        public string BASLIK { get; set; }

        public string ICERIK { get; set; }

        /// <summary>
        /// LAT and LNG are separate nullable doubles, so one can be set without the other, and
        /// nothing here checks their ranges.
        /// </summary>
        public double? LAT { get; set; }

        public double? LNG { get; set; }

        public int? TUR_ID { get; set; }

        [StringLength(250)]
        public string GORUSULEN_YETKILI { get; set; }

        [StringLength(150)]
        public string GORUSULEN_YETKILI_GSM { get; set; }

    }
}
