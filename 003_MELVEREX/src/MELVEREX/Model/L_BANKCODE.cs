/*
 * Maps an L_BANKCODE row keyed by LOGICALREF, which as a lone int key is store-generated identity
 * under EF6 conventions. CODE and NAME text is capped at 25 and 51 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class L_BANKCODE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public int? CNTRNR { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        /// <summary>
        /// ORGLOGICREF is a plain nullable int with no declared relationship.
        /// </summary>
        public int? ORGLOGICREF { get; set; }

        [StringLength(25)]
        public string EDICODE { get; set; }

        [StringLength(25)]
        public string BICODE { get; set; }

        [StringLength(51)]
        public string CORRPACC { get; set; }

        [StringLength(51)]
        public string VOEN { get; set; }
    }
}
