/*
 * Row class keyed by the long PK_ID, whose value comes with the row rather than from the store
 * (DatabaseGeneratedOption.None); all amounts are nullable doubles.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class ZEN_VW_001_01_MUSTERI_GIRIS_CIKIS
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public long PK_ID { get; set; }
        /// <summary>
        /// FIS_LOGICALREF_LIST is a single string with no declared length, and nothing here parses
        /// it.
        /// </summary>
        public string FIS_LOGICALREF_LIST { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<double> TOTALDISCOUNTED { get; set; }
        public Nullable<double> TOTALVAT { get; set; }
        public Nullable<double> GROSSTOTAL { get; set; }
        public Nullable<double> NETTOTAL { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(51)]
        public string GENEXP3 { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(201)]
        public string DEFINITION_ { get; set; }
    }
}
