/*
 * Stores one line as a wide, fixed-width row: fifteen text slots, three dates, twelve numbers,
 * five short integers, seven identical eleven-field groups (ACCARR1 to ACCARR7) and a few trailing
 * settings. Nothing here computes or checks values beyond the StringLength caps, so each property
 * holds exactly what was assigned. The numbered slots are separate properties, not arrays, so code
 * that reads slot n must pick the property by name or through reflection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_TAXDECLLINE
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the identifying property. Being a non-nullable int, it is 0 on
        /// a fresh instance until set.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// TAXDECLREF is a plain integer with no declared relationship, so any link to another row
        /// is kept only by the code that sets it.
        /// </summary>
        public int? TAXDECLREF { get; set; }

        public short? LISTTYP { get; set; }

        /// <summary>
        /// LINENR is int? here, while the same-named property in the other classes shown is short?,
        /// so copying from here to there needs a cast. For example, (short)40000 wraps to -25536 in
        /// an unchecked context.
        /// </summary>
        public int? LINENR { get; set; }

        /// <summary>
        /// Each of TXTARR1 to TXTARR15 accepts up to 201 characters. A 202-character value fails
        /// StringLength validation, while null or empty passes.
        /// </summary>
        [StringLength(201)]
        public string TXTARR1 { get; set; }

        [StringLength(201)]
        public string TXTARR2 { get; set; }

        [StringLength(201)]
        public string TXTARR3 { get; set; }

        [StringLength(201)]
        public string TXTARR4 { get; set; }

        [StringLength(201)]
        public string TXTARR5 { get; set; }

        [StringLength(201)]
        public string TXTARR6 { get; set; }

        [StringLength(201)]
        public string TXTARR7 { get; set; }

        [StringLength(201)]
        public string TXTARR8 { get; set; }

        [StringLength(201)]
        public string TXTARR9 { get; set; }

        [StringLength(201)]
        public string TXTARR10 { get; set; }

        [StringLength(201)]
        public string TXTARR11 { get; set; }

        [StringLength(201)]
        public string TXTARR12 { get; set; }

        [StringLength(201)]
        public string TXTARR13 { get; set; }

        [StringLength(201)]
        public string TXTARR14 { get; set; }

        [StringLength(201)]
        public string TXTARR15 { get; set; }

        /// <summary>
        /// The three dates are nullable, so an unset date stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DTARR1 { get; set; }

        public DateTime? DTARR2 { get; set; }

        public DateTime? DTARR3 { get; set; }
        /// <summary>
        /// NUMARR1 to NUMARR12 are double?, so a sum such as 0.1 + 0.2 is held as
        /// 0.30000000000000004 rather than exactly 0.3.
        /// </summary>
        public double? NUMARR1 { get; set; }
        public double? NUMARR2 { get; set; }
        public double? NUMARR3 { get; set; }
        public double? NUMARR4 { get; set; }
        public double? NUMARR5 { get; set; }
        public double? NUMARR6 { get; set; }
        public double? NUMARR7 { get; set; }
        public double? NUMARR8 { get; set; }
        public double? NUMARR9 { get; set; }
        public double? NUMARR10 { get; set; }
        public double? NUMARR11 { get; set; }
        public double? NUMARR12 { get; set; }
        /// <summary>
        /// INTARR1 to INTARR5 are short?, limited to values from -32768 through 32767.
        /// </summary>
        public short? INTARR1 { get; set; }
        public short? INTARR2 { get; set; }
        public short? INTARR3 { get; set; }
        public short? INTARR4 { get; set; }
        public short? INTARR5 { get; set; }

        /// <summary>
        /// This starts the first of seven groups. Each group has the same eleven properties in the
        /// same order: ITEMLEVEL, ITEMTYPE, ITEMCODE, ITEMNAME, BEGCODE, ENDCODE, ACCTYPE, REMTYPE,
        /// TOTTYPE, FORMULA and TOTAL. Keeping the groups alike means repeating any change in all
        /// seven.
        /// </summary>
        public short? ACCARR1_ITEMLEVEL { get; set; }

        public short? ACCARR1_ITEMTYPE { get; set; }

        /// <summary>
        /// ITEMCODE is capped at 25 characters while BEGCODE and ENDCODE allow 101, so a code
        /// copied from either bound may not fit here.
        /// </summary>
        [StringLength(25)]
        public string ACCARR1_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR1_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR1_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR1_ENDCODE { get; set; }

        public short? ACCARR1_ACCTYPE { get; set; }

        public short? ACCARR1_REMTYPE { get; set; }

        public short? ACCARR1_TOTTYPE { get; set; }

        /// <summary>
        /// FORMULA is text of up to 201 characters that this class never parses or evaluates. TOTAL
        /// is stored separately and is not derived from it.
        /// </summary>
        [StringLength(201)]
        public string ACCARR1_FORMULA { get; set; }
        public double? ACCARR1_TOTAL { get; set; }
        /// <summary>
        /// ACCARR2 repeats the ACCARR1 layout exactly, with the same length caps.
        /// </summary>
        public short? ACCARR2_ITEMLEVEL { get; set; }
        public short? ACCARR2_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR2_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR2_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR2_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR2_ENDCODE { get; set; }

        public short? ACCARR2_ACCTYPE { get; set; }

        public short? ACCARR2_REMTYPE { get; set; }

        public short? ACCARR2_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR2_FORMULA { get; set; }
        public double? ACCARR2_TOTAL { get; set; }
        public short? ACCARR3_ITEMLEVEL { get; set; }
        public short? ACCARR3_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR3_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR3_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR3_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR3_ENDCODE { get; set; }

        public short? ACCARR3_ACCTYPE { get; set; }

        public short? ACCARR3_REMTYPE { get; set; }

        public short? ACCARR3_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR3_FORMULA { get; set; }
        public double? ACCARR3_TOTAL { get; set; }
        public short? ACCARR4_ITEMLEVEL { get; set; }
        public short? ACCARR4_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR4_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR4_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR4_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR4_ENDCODE { get; set; }

        public short? ACCARR4_ACCTYPE { get; set; }

        public short? ACCARR4_REMTYPE { get; set; }

        public short? ACCARR4_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR4_FORMULA { get; set; }
        public double? ACCARR4_TOTAL { get; set; }
        public short? ACCARR5_ITEMLEVEL { get; set; }
        public short? ACCARR5_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR5_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR5_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR5_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR5_ENDCODE { get; set; }

        public short? ACCARR5_ACCTYPE { get; set; }

        public short? ACCARR5_REMTYPE { get; set; }

        public short? ACCARR5_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR5_FORMULA { get; set; }
        public double? ACCARR5_TOTAL { get; set; }
        public short? ACCARR6_ITEMLEVEL { get; set; }
        public short? ACCARR6_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR6_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR6_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR6_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR6_ENDCODE { get; set; }

        public short? ACCARR6_ACCTYPE { get; set; }

        public short? ACCARR6_REMTYPE { get; set; }

        public short? ACCARR6_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR6_FORMULA { get; set; }
        public double? ACCARR6_TOTAL { get; set; }
        public short? ACCARR7_ITEMLEVEL { get; set; }

        public short? ACCARR7_ITEMTYPE { get; set; }

        [StringLength(25)]
        public string ACCARR7_ITEMCODE { get; set; }

        [StringLength(201)]
        public string ACCARR7_ITEMNAME { get; set; }

        [StringLength(101)]
        public string ACCARR7_BEGCODE { get; set; }

        [StringLength(101)]
        public string ACCARR7_ENDCODE { get; set; }

        public short? ACCARR7_ACCTYPE { get; set; }

        public short? ACCARR7_REMTYPE { get; set; }

        public short? ACCARR7_TOTTYPE { get; set; }

        [StringLength(201)]
        public string ACCARR7_FORMULA { get; set; }
        public double? ACCARR7_TOTAL { get; set; }
        /// <summary>
        /// SITEID is int? in this class, whereas the same-named property in the other classes shown
        /// is short?.
        /// </summary>
        public int? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }

        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        /// <summary>
        /// TAXDECCHCK1 to TAXDECCHCK4 are nullable shorts with no constraint, so any value in the
        /// short range is accepted.
        /// </summary>
        public short? TAXDECCHCK1 { get; set; }
        public short? TAXDECCHCK2 { get; set; }
        public short? TAXDECCHCK3 { get; set; }
        public short? TAXDECCHCK4 { get; set; }

        /// <summary>
        /// COUNTRYCODE accepts at most 9 characters. Longer values fail StringLength validation.
        /// </summary>
        [StringLength(9)]
        public string COUNTRYCODE { get; set; }

        /// <summary>
        /// ITEMDEFS and ITEMAMOUNTS are single strings capped at 256 characters each. This class
        /// does not split or parse their contents.
        /// </summary>
        [StringLength(256)]
        public string ITEMDEFS { get; set; }

        [StringLength(256)]
        public string ITEMAMOUNTS { get; set; }
        public short? TAXASSESSMENTTYPE { get; set; }
    }
}
