/*
 * Entity Framework entity keyed by ID by convention, holding a ZIYARET_ID reference, a date, a
 * title, coordinates, a client id and DURUM_ID and SABLON_ID ints.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class MMX_001_ZIYARET_DETAY
    {
        public int ID { get; set; }

        public int? ZIYARET_ID { get; set; }

        public DateTime? TARIH { get; set; }

        [StringLength(250)]
        public string BASLIK { get; set; }

        /// <summary>
        /// ICERIK is capped at 500 characters here, while ICERIK in MMX_001_ZIYARET has no limit.
        /// </summary>
        [StringLength(500)]
        public string ICERIK { get; set; }

        public double? LAT { get; set; }

        public double? LNG { get; set; }

        public int? MMX_CLIENT_ID { get; set; }

        public int? DURUM_ID { get; set; }

        public int? SABLON_ID { get; set; }
    }
}
