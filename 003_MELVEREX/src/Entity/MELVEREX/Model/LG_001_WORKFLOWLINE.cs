/*
 * Entity Framework entity linking a WFCARDREF to a line with its level, assigned user or role,
 * task timing, warning settings, a CONDITION and task text, and three BMAIL address columns; all
 * columns but the key are nullable.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WORKFLOWLINE
    {
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// WFCARDREF is a plain int with no navigation property, so loading the owning row takes a
        /// separate query.
        /// </summary>
        public int? WFCARDREF { get; set; }

        public short? LINENR { get; set; }

        public short? LEVEL_ { get; set; }

        public short? USERNR { get; set; }

        public int? ROLEREF { get; set; }

        public short? INFORM { get; set; }

        /// <summary>
        /// TASKTIMEAMNT is a double read together with TASKTIMEUNIT; either can be null
        /// independently of the other.
        /// </summary>
        public double? TASKTIMEAMNT { get; set; }

        public short? TASKTIMEUNIT { get; set; }

        public short? DELAYSTATUS { get; set; }

        public short? SENDWARN { get; set; }

        public short? WARNTYPE { get; set; }

        public short? WARNUSERNR { get; set; }

        public int? WARNROLEREF { get; set; }

        /// <summary>
        /// CONDITION and TASKDEF are free text capped at 251 characters, and nothing here parses or
        /// checks them.
        /// </summary>
        [StringLength(251)]
        public string CONDITION { get; set; }

        public short? TASKTYPE { get; set; }

        [StringLength(251)]
        public string TASKDEF { get; set; }

        public short? PROCESSTYPE { get; set; }

        public short? REMINDER { get; set; }

        /// <summary>
        /// BMAILTO, BMAILCC and BMAILBCC each cap at 251 characters, so several addresses must fit
        /// within that length.
        /// </summary>
        [StringLength(251)]
        public string BMAILTO { get; set; }

        [StringLength(251)]
        public string BMAILCC { get; set; }

        [StringLength(251)]
        public string BMAILBCC { get; set; }
    }
}
