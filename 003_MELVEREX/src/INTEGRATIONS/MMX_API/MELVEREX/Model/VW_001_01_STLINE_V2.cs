/*
 * Maps a narrow record of nine fields for Entity Framework to read: a LOGICALREF key, STOCKREF,
 * DATE_, three doubles and three strings. LOGICALREF is the only key and is never generated by the
 * database, and every other value may be null.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    public class VW_001_01_STLINE_V2
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        public Nullable<int> STOCKREF { get; set; }

        public Nullable<double> KDV_DAHIL_TOPLAM { get; set; }

        [StringLength(41)]
        public string SPECODE2 { get; set; }

        public Nullable<System.DateTime> DATE_ { get; set; }

        public Nullable<double> MIKTAR { get; set; }

        [StringLength(51)]
        public string URUN_HIZMET_ADI { get; set; }

        public Nullable<double> TOPLAM_INDIRIM { get; set; }

        [StringLength(201)]
        public string CARI { get; set; }

    }

}
