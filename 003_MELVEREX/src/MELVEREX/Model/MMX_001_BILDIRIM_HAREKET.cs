/*
 * Entity Framework entity keyed by ID by convention, recording a BILDIRIM_ID, sender and receiver
 * ids, type and module codes, title and body text, a date and a DURUMU short.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class MMX_001_BILDIRIM_HAREKET
    {
        public int ID { get; set; }

        /// <summary>
        /// BILDIRIM_ID is a plain nullable int with no navigation property, so any link to another
        /// row is resolved by queries rather than by EF.
        /// </summary>
        public int? BILDIRIM_ID { get; set; }

        public int? GONDEREN_MMX_CLIENT_ID { get; set; }

        public int? ALAN_MMX_CLIENT_ID { get; set; }

        public int? ALAN_CARI_ID { get; set; }

        public short? TUR_ID { get; set; }

        public short? MODUL_ID { get; set; }

        public string ICERIK { get; set; }

        public string BASLIK { get; set; }

        public DateTime? ISLEM_TARIHI { get; set; }

        public short? DURUMU { get; set; }

    }
}
