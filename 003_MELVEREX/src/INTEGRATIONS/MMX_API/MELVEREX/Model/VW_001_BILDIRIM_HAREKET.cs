/*
 * Maps a record for Entity Framework to read, keyed by four ints in order: ID, MODUL_ID, TUR_ID
 * and GONDEREN_PERSONEL_ID. The record also holds names, text, a date and a short status. None of
 * the key parts is generated by the database, so on insert they must be set in code.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_BILDIRIM_HAREKET
    {
        [Key, Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        /// <summary>
        /// BILDIRIM_ID and PERSONEL_ID are nullable and outside the key, so a row can lack them and
        /// still be tracked. Rows (1, 2, 3, 4) and (1, 2, 3, 5) are separate entities because the
        /// fourth key part differs.
        /// </summary>
        public Nullable<int> BILDIRIM_ID { get; set; }

        [Key, Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MODUL_ID { get; set; }

        [StringLength(250)]
        public string MODUL_ADI { get; set; }

        [Key, Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TUR_ID { get; set; }

        public Nullable<int> PERSONEL_ID { get; set; }

        [Key, Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int GONDEREN_PERSONEL_ID { get; set; }

        [StringLength(50)]
        public string GONDEREN_PERSONEL { get; set; }

        [StringLength(50)]
        public string ALAN_PERSONEL { get; set; }

        public string ICERIK { get; set; }

        [StringLength(250)]
        public string BASLIK { get; set; }

        [StringLength(250)]
        public string ADI { get; set; }

        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }

        public Nullable<short> DURUMU { get; set; }
    }

}
