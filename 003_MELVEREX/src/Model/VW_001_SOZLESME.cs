/*
 * Maps a row with an ID, SOZLESME_BASLIK, a nullable CARI_ID, three nullable dates and CARI_ text
 * columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_SOZLESME
    {
        /// <summary>
        /// No [Key] is present, but EF6's naming convention takes a property called ID as the key.
        /// DatabaseGeneratedOption.None makes the caller supply it.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(250)]
        public string SOZLESME_BASLIK { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        /// <summary>
        /// BASLANGIC_TARIHI and BITIS_TARIHI are independent nullable values, and nothing here
        /// requires one to precede the other.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        [StringLength(50)]
        public string OZEL_ALAN1 { get; set; }
        public Nullable<int> OZEL_ALAN2 { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        [StringLength(51)]
        public string CARI_TEL { get; set; }
        [StringLength(17)]
        public string CARI_KOD { get; set; }
    }
}
