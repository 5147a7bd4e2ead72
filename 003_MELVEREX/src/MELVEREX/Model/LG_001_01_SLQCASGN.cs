/*
 * Holds one database row as an Entity Framework entity. LOGICALREF is the only key, and every
 * other column is nullable, so a NULL in the store reads back as null rather than zero. The class
 * has no methods and no navigation properties.
 */
namespace MELVEREX.Model
{
    using ZEN_DAL;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class LG_001_01_SLQCASGN
    {
        /// <summary>
        /// Under EF's default convention a lone int key is generated by the database, so the 0 a
        /// new object starts with is replaced on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public short? ASGNTYPE { get; set; }
        public int? ITEMREF { get; set; }
        public int? FICHEREF { get; set; }
        public int? STTRANSREF { get; set; }
        public int? SLTRANSREF { get; set; }
        public int? QCSETREF { get; set; }
        public int? QCCODEREF { get; set; }
        public int? QCVALREF { get; set; }
        public int? QCASGNLOGICREF { get; set; }
        public int? QCREVNO { get; set; }
        public short? QTYPE { get; set; }
        public short? LINENR { get; set; }
        public double? AMOUNT { get; set; }
        public double? QVALUE { get; set; }
        public short? CONFIRMED { get; set; }
        public DateTime? QDATE { get; set; }
        public short? CANCELLED { get; set; }
    }
}
