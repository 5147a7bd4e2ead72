/*
 * Holds one database row as an Entity Framework entity. It has a LOGICALREF key, a nullable
 * STFCREF reference and three strings that StringLength limits to 17 characters each.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_STFCEXTINF
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? STFCREF { get; set; }
        [StringLength(17)]
        public string ARTDESGES { get; set; }
        [StringLength(17)]
        public string VERKEHRSZ { get; set; }
        [StringLength(17)]
        public string VERFAHREN { get; set; }
    }
}
