/*
 * Holds one database row as an Entity Framework entity with LOGICALREF as key and nullable monthly
 * sales and purchase figures. The class has no logic.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_STINVENS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? STOCKREF { get; set; }
        public short? INVENNO { get; set; }
        /// <summary>
        /// Only LOGICALREF is a key, so this class alone does not stop two rows sharing STOCKREF,
        /// INVENNO, VARIANTREF, MONTH_ and YEAR_.
        /// </summary>
        public short? MONTH_ { get; set; }
        public double? SALES_AMOUNT { get; set; }
        public double? SALES_CASHAMNT { get; set; }
        public double? SALES_CURRAMNT { get; set; }
        public double? PURCHASES_AMOUNT { get; set; }
        public double? PURCHASES_CASHAMNT { get; set; }
        public double? PURCHASES_CURRAMNT { get; set; }
        public short? YEAR_ { get; set; }
        public int? VARIANTREF { get; set; }
        public short? MTRLINC { get; set; }
        public short? VIRTUALINVEN { get; set; }
    }
}
