/*
 * Data-only class keyed by LOGICALREF. It provides 50 numbered text slots, TEXTFLDS1 to
 * TEXTFLDS50, and 50 numbered numeric slots, NUMFLDS1 to NUMFLDS50, alongside MODULENR, LEVEL_,
 * PARENTREF and OWNERREF. The slots are separate properties rather than arrays, so code that fills
 * slot n must name that property or reach it by reflection. No member holds logic, and nothing
 * links a text slot to the numeric slot with the same number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_DEFNFLDSCARDV
    {
        /// <summary>
        /// LOGICALREF is the only non-nullable property, so it reads 0 on a fresh instance while
        /// every other property reads null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        /// <summary>
        /// MODULENR and LEVEL_ accept any Int16 from -32768 to 32767; this class does not limit
        /// them.
        /// </summary>
        public Nullable<Int16> MODULENR { get; set; }
        public Nullable<Int16> LEVEL_ { get; set; }
        /// <summary>
        /// PARENTREF and OWNERREF are plain nullable Int32 values, and nothing here checks that
        /// they match another record's LOGICALREF.
        /// </summary>
        public Nullable<Int32> PARENTREF { get; set; }
        public Nullable<Int32> OWNERREF { get; set; }
        /// <summary>
        /// Every text slot has the same cap of 51 characters. Only validators that read the
        /// attribute enforce it, so the setter itself stores a longer string unchanged.
        /// </summary>
        [StringLength(51)]
        public string TEXTFLDS1 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS2 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS3 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS4 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS5 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS6 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS7 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS8 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS9 { get; set; }
        /// <summary>
        /// Each slot is written out separately, so renumbering or adding slots means editing both
        /// the property and its attribute by hand.
        /// </summary>
        [StringLength(51)]
        public string TEXTFLDS10 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS11 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS12 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS13 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS14 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS15 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS16 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS17 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS18 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS19 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS20 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS21 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS22 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS23 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS24 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS25 { get; set; }
        /// <summary>
        /// A null slot and an empty slot both pass validation, so callers that must tell unset text
        /// from blank text have to compare against null.
        /// </summary>
        [StringLength(51)]
        public string TEXTFLDS26 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS27 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS28 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS29 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS30 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS31 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS32 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS33 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS34 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS35 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS36 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS37 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS38 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS39 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS40 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS41 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS42 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS43 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS44 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS45 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS46 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS47 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS48 { get; set; }
        [StringLength(51)]
        public string TEXTFLDS49 { get; set; }
        /// <summary>
        /// TEXTFLDS50 is the last text slot; no property with a number of 51 or above exists on
        /// this class.
        /// </summary>
        [StringLength(51)]
        public string TEXTFLDS50 { get; set; }
        /// <summary>
        /// Numeric slots start here. Each is a nullable Double, so null marks an unset slot rather
        /// than 0.
        /// </summary>
        public Nullable<Double> NUMFLDS1 { get; set; }
        /// <summary>
        /// Summing slots with + yields null as soon as one slot is null: NUMFLDS1 = 2.5 and
        /// NUMFLDS2 = null give null, while GetValueOrDefault() treats the missing slot as 0 and
        /// gives 2.5.
        /// </summary>
        public Nullable<Double> NUMFLDS2 { get; set; }
        public Nullable<Double> NUMFLDS3 { get; set; }
        public Nullable<Double> NUMFLDS4 { get; set; }
        public Nullable<Double> NUMFLDS5 { get; set; }
        public Nullable<Double> NUMFLDS6 { get; set; }
        public Nullable<Double> NUMFLDS7 { get; set; }
        public Nullable<Double> NUMFLDS8 { get; set; }
        public Nullable<Double> NUMFLDS9 { get; set; }
        public Nullable<Double> NUMFLDS10 { get; set; }
        public Nullable<Double> NUMFLDS11 { get; set; }
        public Nullable<Double> NUMFLDS12 { get; set; }
        public Nullable<Double> NUMFLDS13 { get; set; }
        public Nullable<Double> NUMFLDS14 { get; set; }
        public Nullable<Double> NUMFLDS15 { get; set; }
        public Nullable<Double> NUMFLDS16 { get; set; }
        public Nullable<Double> NUMFLDS17 { get; set; }
        public Nullable<Double> NUMFLDS18 { get; set; }
        public Nullable<Double> NUMFLDS19 { get; set; }
        public Nullable<Double> NUMFLDS20 { get; set; }
        public Nullable<Double> NUMFLDS21 { get; set; }
        public Nullable<Double> NUMFLDS22 { get; set; }
        public Nullable<Double> NUMFLDS23 { get; set; }
        public Nullable<Double> NUMFLDS24 { get; set; }
        public Nullable<Double> NUMFLDS25 { get; set; }
        /// <summary>
        /// Double stores binary fractions, so 0.1 + 0.2 compares unequal to 0.3, and numeric slots
        /// should be compared with a tolerance.
        /// </summary>
        public Nullable<Double> NUMFLDS26 { get; set; }
        public Nullable<Double> NUMFLDS27 { get; set; }
        public Nullable<Double> NUMFLDS28 { get; set; }
        public Nullable<Double> NUMFLDS29 { get; set; }
        public Nullable<Double> NUMFLDS30 { get; set; }
        public Nullable<Double> NUMFLDS31 { get; set; }
        public Nullable<Double> NUMFLDS32 { get; set; }
        public Nullable<Double> NUMFLDS33 { get; set; }
        public Nullable<Double> NUMFLDS34 { get; set; }
        public Nullable<Double> NUMFLDS35 { get; set; }
        public Nullable<Double> NUMFLDS36 { get; set; }
        public Nullable<Double> NUMFLDS37 { get; set; }
        public Nullable<Double> NUMFLDS38 { get; set; }
        public Nullable<Double> NUMFLDS39 { get; set; }
        public Nullable<Double> NUMFLDS40 { get; set; }
        public Nullable<Double> NUMFLDS41 { get; set; }
        public Nullable<Double> NUMFLDS42 { get; set; }
        public Nullable<Double> NUMFLDS43 { get; set; }
        public Nullable<Double> NUMFLDS44 { get; set; }
        public Nullable<Double> NUMFLDS45 { get; set; }
        public Nullable<Double> NUMFLDS46 { get; set; }
        public Nullable<Double> NUMFLDS47 { get; set; }
        public Nullable<Double> NUMFLDS48 { get; set; }
        public Nullable<Double> NUMFLDS49 { get; set; }
        /// <summary>
        /// NUMFLDS50 closes the numeric slots, which match the 50 text slots above one for one in
        /// count.
        /// </summary>
        public Nullable<Double> NUMFLDS50 { get; set; }
        /// <summary>
        /// RECSTATUS comes before SITEID here, the reverse of every other class in this set that
        /// has both, so code that maps these properties by position rather than by name would see
        /// the swap.
        /// </summary>
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int16> SITEID { get; set; }
        /// <summary>
        /// ORGLOGICREF is a nullable Int32 that is not checked against any LOGICALREF.
        /// </summary>
        public Nullable<Int32> ORGLOGICREF { get; set; }
    }
}
