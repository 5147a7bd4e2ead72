/*
 * Holds one database row as an Entity Framework entity. LOGICALREF is the key, and the rest,
 * including the ORDERED and SHIPPED doubles and LASTTRDATE, are nullable values with no logic or
 * relations declared.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_SRVNUMS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? CARDREF { get; set; }
        public short? INVENNO { get; set; }
        public short? DURATION { get; set; }
        public double? ORDERED { get; set; }
        public double? SHIPPED { get; set; }
        public DateTime? LASTTRDATE { get; set; }
    }
}
