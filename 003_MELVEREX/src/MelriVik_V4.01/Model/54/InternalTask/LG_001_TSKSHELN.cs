/*
 * Describes one line with an integer TASKREF, a LINENR position, process name, identifier and
 * parameter text, and short wait and alert values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TSKSHELN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? TSLEVEL { get; set; }

        [StringLength(101)]
        public string TSPROCESSNAME { get; set; }
        public int? TSPROCESSID { get; set; }

        [StringLength(251)]
        public string TSPARAMS { get; set; }
        public short? TSWAITTIME { get; set; }
        public short? TSBEGINALERT { get; set; }
        public short? TSENDALERT { get; set; }
        public short? LINENR { get; set; }
        public int? TASKREF { get; set; }

        [StringLength(25)]
        public string OLDTASK { get; set; }

        /// <summary>
        /// APPROXTIME is text capped at 25 characters, so no time format is enforced here.
        /// </summary>
        [StringLength(25)]
        public string APPROXTIME { get; set; }
    }
}
