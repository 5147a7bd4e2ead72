/*
 * Maps a short record keyed only by LOGICALREF, with NAME, CODE, STGRPCODE, DATE_ and the nullable
 * doubles AMOUNT and PRICE. Rows sharing a LOGICALREF resolve to one tracked entity, and no total
 * is computed here.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_01_URETIM_RAPORU
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        public Nullable<double> AMOUNT { get; set; }

        public Nullable<double> PRICE { get; set; }

        public Nullable<System.DateTime> DATE_ { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(25)]
        public string STGRPCODE { get; set; }

    }

}
