/*
 * Holds one database row as an Entity Framework entity, with LOGICALREF as key and nullable
 * per-period totals. The class has no logic.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_SRVTOT
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public short? INVENNO { get; set; }
        /// <summary>
        /// Only LOGICALREF is a key, so this class alone does not stop two rows sharing the same
        /// CARDREF, INVENNO, MONTH_ and YEAR_.
        /// </summary>
        public short? MONTH_ { get; set; }
        public double? TOTALS_AMOUNT { get; set; }
        public double? TOTALS_CASHAMNT { get; set; }
        public double? TOTALS_CURRAMNT { get; set; }
        public short? YEAR_ { get; set; }
    }
}
