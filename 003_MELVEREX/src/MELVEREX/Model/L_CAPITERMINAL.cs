/*
 * Holds one terminal row under a LOGICALREF key: nullable numeric settings and strings capped from
 * 13 characters, for each PRNFILES column, up to 255 for TERMINFO.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPITERMINAL
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> NR { get; set; }
        [StringLength(18)]
        public string CODE { get; set; }
        public Nullable<int> TATTRIB { get; set; }
        public Nullable<short> USERNR { get; set; }
        public Nullable<short> PRNNR1 { get; set; }
        public Nullable<short> PRNNR2 { get; set; }
        /// <summary>
        /// PRNFILES1 to PRNFILES5 are five parallel 13-character columns, not a list, so code
        /// handling them names each one, and a sixth would need a new property.
        /// </summary>
        [StringLength(13)]
        public string PRNFILES1 { get; set; }
        [StringLength(13)]
        public string PRNFILES2 { get; set; }
        [StringLength(13)]
        public string PRNFILES3 { get; set; }
        [StringLength(13)]
        public string PRNFILES4 { get; set; }
        [StringLength(13)]
        public string PRNFILES5 { get; set; }
        [StringLength(21)]
        public string NAME { get; set; }
        public Nullable<int> USEREXT { get; set; }
        public Nullable<short> TASKCODE { get; set; }
        [StringLength(81)]
        public string GATEWAYADDR { get; set; }
        /// <summary>
        /// KEY_, underscore included, is the property name that any code or mapping must use; it
        /// holds up to 32 characters.
        /// </summary>
        [StringLength(32)]
        public string KEY_ { get; set; }
        public Nullable<short> PROGID { get; set; }
        public Nullable<int> SERIAL { get; set; }
        [StringLength(21)]
        public string LICENCESTR { get; set; }
        [StringLength(255)]
        public string TERMINFO { get; set; }
    }
}
