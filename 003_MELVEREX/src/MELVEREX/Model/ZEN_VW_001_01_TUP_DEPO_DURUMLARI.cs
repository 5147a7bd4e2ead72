/*
 * Carries one row for EF to map by property name: a caller-supplied long key and four nullable
 * columns, with no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_DEPO_DURUMLARI
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PK_ID { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<short> DESTINDEX { get; set; }
        [StringLength(251)]
        public string LINEEXP { get; set; }
    }
}
