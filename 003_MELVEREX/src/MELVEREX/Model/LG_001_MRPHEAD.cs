/*
 * Describes one header record as a plain property bag with no logic. It holds an integer key, a
 * short code and definition, and run and period dates. It also holds a set of nullable short and
 * integer settings, plus forty string lists named WHLIST1 to WHLIST40. The only rules on these
 * values come from the DataAnnotations attributes: [Key] on LOGICALREF and [StringLength] on each
 * string. Several other classes carry int? HEADERREF fields of the same type as LOGICALREF, but
 * nothing ties them together or checks that a referenced row exists.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_MRPHEAD
    {
        /// <summary>
        /// [Key] marks LOGICALREF as the identifier for a DataAnnotations-aware data layer. Because
        /// it is a non-nullable int, a fresh instance carries key 0 until something assigns it.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// StringLength(25) is a maximum only: DataAnnotations validation accepts null and any
        /// length up to 25. A 25-character CODE passes and a 26-character one fails, but plain
        /// assignment never checks the limit.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        /// <summary>
        /// Every non-string setting from here on is a nullable value type, so a missing value is
        /// null rather than 0. Lifted operators apply: null + 1 yields null and null &gt; 0 is
        /// false, so check HasValue before relying on results.
        /// </summary>
        public short? RUNTYPE { get; set; }
        public DateTime? RUNDATE { get; set; }
        public short? USERNO { get; set; }
        public short? FACTNO { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable values; nothing checks that one precedes
        /// the other or that both are set.
        /// </summary>
        public DateTime? BEGDATE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public short? ACTIVE { get; set; }
        public short? DAYCNT { get; set; }
        public short? WEEKCNT { get; set; }
        public short? MONTHCNT { get; set; }
        public short? FROZCNT { get; set; }
        public short? CHANGEFROZ { get; set; }
        public short? WKDYPAR { get; set; }
        public short? MODYPAR { get; set; }
        public short? TMPINPAR { get; set; }
        public short? SALORDPAR { get; set; }
        public short? PURORDPAR { get; set; }
        public short? PLNINPAR { get; set; }
        public short? PLNOUTPAR { get; set; }
        public short? SALREZPAR { get; set; }
        /// <summary>
        /// Each WHLIST string allows up to 251 characters under validation. The limit applies per
        /// property, so the lists together can hold far more, and none of them is required.
        /// </summary>
        [StringLength(251)]
        public string WHLIST1 { get; set; }
        [StringLength(251)]
        public string WHLIST2 { get; set; }
        [StringLength(251)]
        public string WHLIST3 { get; set; }
        [StringLength(251)]
        public string WHLIST4 { get; set; }
        public short? MPSFORSORD { get; set; }
        public short? DEMFICHEPAR { get; set; }
        public short? DEPMPS { get; set; }
        public short? CHKRESOCC { get; set; }
        /// <summary>
        /// The WHLIST sequence resumes here after four short fields and runs in order to WHLIST40.
        /// Code that handles every list by name has to cover both runs.
        /// </summary>
        [StringLength(251)]
        public string WHLIST5 { get; set; }
        [StringLength(251)]
        public string WHLIST6 { get; set; }
        [StringLength(251)]
        public string WHLIST7 { get; set; }
        [StringLength(251)]
        public string WHLIST8 { get; set; }
        [StringLength(251)]
        public string WHLIST9 { get; set; }
        [StringLength(251)]
        public string WHLIST10 { get; set; }
        [StringLength(251)]
        public string WHLIST11 { get; set; }
        [StringLength(251)]
        public string WHLIST12 { get; set; }
        [StringLength(251)]
        public string WHLIST13 { get; set; }
        [StringLength(251)]
        public string WHLIST14 { get; set; }
        [StringLength(251)]
        public string WHLIST15 { get; set; }
        [StringLength(251)]
        public string WHLIST16 { get; set; }
        [StringLength(251)]
        public string WHLIST17 { get; set; }
        [StringLength(251)]
        public string WHLIST18 { get; set; }
        [StringLength(251)]
        public string WHLIST19 { get; set; }
        [StringLength(251)]
        public string WHLIST20 { get; set; }
        [StringLength(251)]
        public string WHLIST21 { get; set; }
        [StringLength(251)]
        public string WHLIST22 { get; set; }
        [StringLength(251)]
        public string WHLIST23 { get; set; }
        [StringLength(251)]
        public string WHLIST24 { get; set; }
        [StringLength(251)]
        public string WHLIST25 { get; set; }
        [StringLength(251)]
        public string WHLIST26 { get; set; }
        [StringLength(251)]
        public string WHLIST27 { get; set; }
        [StringLength(251)]
        public string WHLIST28 { get; set; }
        [StringLength(251)]
        public string WHLIST29 { get; set; }
        [StringLength(251)]
        public string WHLIST30 { get; set; }
        [StringLength(251)]
        public string WHLIST31 { get; set; }
        [StringLength(251)]
        public string WHLIST32 { get; set; }
        [StringLength(251)]
        public string WHLIST33 { get; set; }
        [StringLength(251)]
        public string WHLIST34 { get; set; }
        [StringLength(251)]
        public string WHLIST35 { get; set; }
        [StringLength(251)]
        public string WHLIST36 { get; set; }
        [StringLength(251)]
        public string WHLIST37 { get; set; }
        [StringLength(251)]
        public string WHLIST38 { get; set; }
        [StringLength(251)]
        public string WHLIST39 { get; set; }
        [StringLength(251)]
        public string WHLIST40 { get; set; }
        public short? MEETPLNINPAR { get; set; }
        /// <summary>
        /// BEGTIME is an int? rather than a DateTime?, so it cannot be combined with BEGDATE
        /// without a conversion this class does not provide.
        /// </summary>
        public int? BEGTIME { get; set; }
    }
}
