/*
 * Describes one row shape for Entity Framework 6, with a four-part composite key and nullable or
 * length-limited payload columns.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_01_CS_360
    {
        /// <summary>
        /// Rows are told apart only by LOGICALREF, CLCARDREF, ID and SON_DURUMU together. Column
        /// Order fixes their sequence, so DbSet.Find needs the four values in exactly that order.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string TIPI { get; set; }
        [StringLength(9)]
        public string PORTFOYNO { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=1)]
        public int CLCARDREF { get; set; }
        [StringLength(201)]
        public string HESAP { get; set; }
        [StringLength(30)]
        public string VADETARIHI { get; set; }
        public Nullable<double> TUTAR { get; set; }
        [Key]
        [Column(Order=2)]
        [StringLength(5)]
        public string ID { get; set; }
        [Key]
        [Column(Order=3)]
        [StringLength(28)]
        public string SON_DURUMU { get; set; }
        [StringLength(21)]
        public string BANKAADI { get; set; }
    }
}
