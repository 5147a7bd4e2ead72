/*
 * Carries one line with an integer UNITSETREF, a LINENR position, a MAINUNIT short and two
 * conversion factors. It also holds six measurements, WIDTH, LENGTH, HEIGHT, AREA, VOLUME_ and
 * WEIGHT, each with a matching integer ...REF field.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UNITSETL
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(11)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }
        public int? UNITSETREF { get; set; }
        public short? LINENR { get; set; }
        public short? MAINUNIT { get; set; }
        public double? CONVFACT1 { get; set; }
        public double? CONVFACT2 { get; set; }
        /// <summary>
        /// The measurements are plain doubles stored as given. AREA and VOLUME_ are separate
        /// fields, not computed from WIDTH, LENGTH and HEIGHT, so changing one leaves the others as
        /// they were.
        /// </summary>
        public double? WIDTH { get; set; }
        public double? LENGTH { get; set; }
        public double? HEIGHT { get; set; }
        public double? AREA { get; set; }
        public double? VOLUME_ { get; set; }
        public double? WEIGHT { get; set; }
        public int? WIDTHREF { get; set; }
        public int? LENGTHREF { get; set; }
        public int? HEIGHTREF { get; set; }
        public int? AREAREF { get; set; }
        public int? VOLUMEREF { get; set; }
        public int? WEIGHTREF { get; set; }
        public short? DIVUNIT { get; set; }

        [StringLength(51)]
        public string MEASURECODE { get; set; }

        [StringLength(11)]
        public string GLOBALCODE { get; set; }
    }
}
