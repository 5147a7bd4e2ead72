/*
 * Entity Framework entity holding a user, factory and division, a BEGDATE with int BEGTIME and
 * ENDTIME, a WORKINGDAY flag, a 51-character EXPLAIN and reference columns, with no logic.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WORKDAY
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? USERNO { get; set; }

        public short? FACTORYNR { get; set; }

        public short? FACTORYDIVNR { get; set; }

        public DateTime? BEGDATE { get; set; }

        public int? BEGTIME { get; set; }

        public int? ENDTIME { get; set; }

        public short? WORKINGDAY { get; set; }

        [StringLength(51)]
        public string EXPLAIN { get; set; }

        /// <summary>
        /// SITEID is int here but short in the other entities, so copying into them needs an
        /// explicit cast that can overflow.
        /// </summary>
        public int? SITEID { get; set; }

        public int? ORGLOGICREF { get; set; }

        public int? WSREF { get; set; }

        public int? CAUSEREF { get; set; }

        public short? RESTYPE { get; set; }
    }
}
