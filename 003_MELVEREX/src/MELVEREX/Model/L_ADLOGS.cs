/*
 * Maps an L_ADLOGS row whose single int key LOGICALREF EF6 treats as store-generated identity by
 * default.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class L_ADLOGS
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(21)]
        public string ADUSER { get; set; }

        /// <summary>
        /// ADDATE and ADTIME are strings, so ordering or range filters on them compare text.
        /// </summary>
        [StringLength(21)]
        public string ADDATE { get; set; }

        [StringLength(21)]
        public string ADTIME { get; set; }

        [StringLength(251)]
        public string ADMSG { get; set; }

        [StringLength(251)]
        public string ADINFO { get; set; }
    }
}
