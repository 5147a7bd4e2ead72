/*
 * Entity Framework entity holding PERIODTYPE, PERIOD, WEEKDAYS, MONTHDAYS, a nullable
 * PERIODENDDATE and NONWORKDAYS as a plain property bag.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WFTASKPER
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? PERIODTYPE { get; set; }

        public short? PERIOD { get; set; }

        public short? WEEKDAYS { get; set; }

        public short? MONTHDAYS { get; set; }

        public DateTime? PERIODENDDATE { get; set; }

        public short? NONWORKDAYS { get; set; }
    }
}
