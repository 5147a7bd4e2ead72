/*
 * Entity Framework entity keyed by LOGICALREF for a coded, named row that carries int CTYREF and
 * CNTRNR references, a second name and site fields.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_TOWN
    {
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// CTYREF is a plain nullable int. No navigation property or foreign-key attribute ties it
        /// to another entity here.
        /// </summary>
        public int? CTYREF { get; set; }

        public int? CNTRNR { get; set; }

        [StringLength(13)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        [StringLength(51)]
        public string NAME2 { get; set; }

        /// <summary>
        /// NETFLAG is text of up to 37 characters, not a boolean.
        /// </summary>
        [StringLength(37)]
        public string NETFLAG { get; set; }
    }
}
