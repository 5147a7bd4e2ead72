/*
 * A currency row: names, a nullable double rate, an active flag and the rate's date.
 */
namespace DRANOREL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class SBT_DOVIZ
    {
        /// <summary>
        /// With DatabaseGeneratedOption.None the caller must set DOVIZ_ROW; the database does not
        /// generate it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int DOVIZ_ROW { get; set; }
        public string DOVIZ_ADI { get; set; }
        public string DOVIZ_KISA_ADI { get; set; }
        public Nullable<double> DOVIZ_KUR { get; set; }
        public Nullable<bool> AKTIFLIK { get; set; }
        public Nullable<System.DateTime> KUR_TARIHI { get; set; }
    }
}
