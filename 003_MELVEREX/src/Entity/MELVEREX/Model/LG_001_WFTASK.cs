/*
 * Entity Framework entity with a wide set of nullable columns grouped by prefix: CAPIBLOCK stamps,
 * REMIND and REP/REPEATING schedule values, warning and mail columns, and BEGTOTAL/ENDTOTAL
 * amounts with four int counters. Dates are DateTime values while the matching times are separate
 * ints, and several REP and REPEATING dates are ints too, so the class holds two date
 * representations side by side. Nothing here ties these columns together or checks them; any rule
 * between them lives in code that reads the entity.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WFTASK
    {
        /// <summary>
        /// LOGICALREF is the entity key and not nullable, so a new instance holds 0 until it is
        /// assigned.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        public int? WFCARDREF { get; set; }

        public int? WFLINEREF { get; set; }

        public short? LEVEL_ { get; set; }

        [StringLength(251)]
        public string TASKDEF { get; set; }

        /// <summary>
        /// BEGDATE and BEGTIME are separate nullable properties, and either can be null while the
        /// other is set.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public int? BEGTIME { get; set; }

        public DateTime? ENDDATE { get; set; }

        public int? ENDTIME { get; set; }

        public short? STATUS { get; set; }

        public short? COMPLETEDPER { get; set; }

        public short? USERNR { get; set; }

        public int? WFROLEREF { get; set; }

        public short? TASKTYPE { get; set; }

        public short? PROCESSTYPE { get; set; }

        public int? PERTASKREF { get; set; }

        public int? REMINDCOUNT { get; set; }

        public short? REMINDER { get; set; }

        /// <summary>
        /// REMINDDATE is a DateTime while REMINDTIME, REMINDDAY and REMINDMINUTE are numeric, so
        /// building a reminder moment means combining several properties.
        /// </summary>
        public DateTime? REMINDDATE { get; set; }

        public int? REMINDTIME { get; set; }

        public short? REMINDDAY { get; set; }

        public short? REMINDMINUTE { get; set; }

        [StringLength(251)]
        public string DEFINITION_ { get; set; }

        public int? WORKPLACETYPE { get; set; }

        public int? RECORDREF { get; set; }

        public short? RECORDPERIOD { get; set; }

        public short? CAPIBLOCK_CREATEDBY { get; set; }

        /// <summary>
        /// The creation and modification stamps follow the same DateTime-plus-hour/minute/second
        /// split used by the other entities with CAPIBLOCK columns here.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public short? CAPIBLOCK_CREATEDHOUR { get; set; }

        public short? CAPIBLOCK_CREATEDMIN { get; set; }

        public short? CAPIBLOCK_CREATEDSEC { get; set; }

        public short? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public int? PARENTTASKREF { get; set; }

        public short? RECORDCUROP { get; set; }

        public short? APPROVESTAT { get; set; }

        public short? WARNED { get; set; }

        public short? TASKGRPNR { get; set; }

        /// <summary>
        /// ACTENDDATE and ACTENDTIME sit apart from ENDDATE and ENDTIME, so the two pairs can hold
        /// different values for the same row.
        /// </summary>
        public DateTime? ACTENDDATE { get; set; }

        public int? ACTENDTIME { get; set; }

        public short? DELAYSTATUS { get; set; }

        public short? SENDWARN { get; set; }

        public short? WARNTYPE { get; set; }

        public short? WARNUSERNR { get; set; }

        public int? WARNROLEREF { get; set; }

        public short? WARNSENDED { get; set; }

        [StringLength(101)]
        public string BEGINMAILGROUP { get; set; }

        [StringLength(101)]
        public string ENDMAILGROUP { get; set; }

        public short? BEGINALERT { get; set; }

        public short? ENDALERT { get; set; }

        public short? REPEATTYPE { get; set; }

        /// <summary>
        /// REPDATE and REPTIME are ints, not DateTime, so they cannot be compared to BEGDATE or
        /// ENDDATE without a conversion done elsewhere.
        /// </summary>
        public int? REPDATE { get; set; }

        public int? REPTIME { get; set; }

        public short? REPMONTH { get; set; }

        public short? REPDAY36 { get; set; }

        public short? REPDAY7 { get; set; }

        public short? REPDAY6 { get; set; }

        public short? REPYEARSPIN { get; set; }

        public short? REPMONTHSPIN { get; set; }

        public short? REPDAYSPIN { get; set; }

        public short? REPHOURSPIN { get; set; }

        public short? REPMINSPIN { get; set; }

        /// <summary>
        /// BEGINREPEATINGDATE and ENDREPEATINGDATE are also ints, matching REPDATE rather than the
        /// DateTime columns above.
        /// </summary>
        public int? BEGINREPEATINGTIME { get; set; }

        public int? BEGINREPEATINGDATE { get; set; }

        public short? ENDREPEATINGTYPE { get; set; }

        public int? ENDREPEATINGDATE { get; set; }

        public int? ENDREPEATINGTIME { get; set; }

        public short? ENDREPEATINGCOUNT { get; set; }

        public short? PRIORITY { get; set; }

        public int? TASKPARAMS { get; set; }

        public short? WAITTIME { get; set; }

        public short? CARDTYPE { get; set; }

        /// <summary>
        /// The BMAIL and EMAIL address columns are capped at 251 characters, and the user and role
        /// columns at 25; a list of several addresses must fit within that length.
        /// </summary>
        [StringLength(251)]
        public string BMAILTO { get; set; }

        [StringLength(251)]
        public string BMAILCC { get; set; }

        [StringLength(251)]
        public string BMAILBCC { get; set; }

        [StringLength(25)]
        public string BMAILUSER { get; set; }

        [StringLength(25)]
        public string BMAILROLE { get; set; }

        [StringLength(251)]
        public string EMAILTO { get; set; }

        [StringLength(251)]
        public string EMAILCC { get; set; }

        [StringLength(251)]
        public string EMAILBCC { get; set; }

        [StringLength(25)]
        public string EMAILROLE { get; set; }

        [StringLength(25)]
        public string EMAILUSER { get; set; }

        public short? MAILTYPE { get; set; }

        public short? ISSMS { get; set; }

        public short? SENDMAILREPORT { get; set; }

        /// <summary>
        /// GUID is a string capped at 41 characters, not a System.Guid, so nothing here checks its
        /// format.
        /// </summary>
        [StringLength(41)]
        public string GUID { get; set; }

        public short? USESMS { get; set; }

        public short? ACTIVE { get; set; }

        /// <summary>
        /// BEGTOTAL and ENDTOTAL are doubles, so sums or equality checks on them carry
        /// floating-point rounding.
        /// </summary>
        public double? BEGTOTAL { get; set; }

        public double? ENDTOTAL { get; set; }

        /// <summary>
        /// PAYMENTS, ARRIVALS, COLLECTIONS and PROCUREMENTS are nullable ints; null is distinct
        /// from zero and must be handled before arithmetic.
        /// </summary>
        public int? PAYMENTS { get; set; }

        public int? ARRIVALS { get; set; }

        public int? COLLECTIONS { get; set; }

        public int? PROCUREMENTS { get; set; }
    }
}
