/*
 * Maps a row keyed on ID and UNITLINEREF together, with nullable reference, name and date columns
 * and a nullable IS_SYNC flag.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_MMX_SAYIM
    {
        /// <summary>
        /// Both key parts are supplied by the caller, and a lookup takes ID first and UNITLINEREF
        /// second, matching Column Order.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=0)]
        public int ID { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        /// <summary>
        /// AMOUNT is decimal, so a value such as 0.1 is held exactly, unlike the double columns in
        /// the other models here.
        /// </summary>
        public Nullable<decimal> AMOUNT { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order=1)]
        public int UNITLINEREF { get; set; }
        [StringLength(11)]
        public string BRM_CODE { get; set; }
        [StringLength(51)]
        public string BIRIM { get; set; }
        public Nullable<int> WAREHOUSEREF { get; set; }
        [StringLength(51)]
        public string DEPO { get; set; }
        public Nullable<System.DateTime> DATE { get; set; }
        public Nullable<int> FICHEREF { get; set; }
        public Nullable<System.DateTime> FICHE_DATE { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        [StringLength(250)]
        public string SLSMAN_USERNAME { get; set; }
        /// <summary>
        /// IS_SYNC has three states: null, true and false. Calling .Value throws on null, so filter
        /// with == true or == false instead.
        /// </summary>
        public Nullable<bool> IS_SYNC { get; set; }
    }
}
