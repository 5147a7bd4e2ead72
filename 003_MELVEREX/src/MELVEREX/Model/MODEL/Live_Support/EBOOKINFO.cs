/*
 * Maps a wide row for Entity Framework: nullable numbers, dates and length-bounded strings keyed
 * by LOGICALREF, with no logic of its own.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EBOOKINFO
    {
        /// <summary>
        /// [Key] makes LOGICALREF the primary key, and under Entity Framework's default conventions
        /// a single int key is store-generated, so a new entity gets its value on SaveChanges
        /// unless configured otherwise.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        
        public Nullable<short> TYP { get; set; }
        /// <summary>
        /// Entity Framework checks StringLength during validation on SaveChanges. A 17-character
        /// CONTROLNO fails, while null passes because the attribute does not make the field
        /// required.
        /// </summary>
        [StringLength(16)]
        public string CONTROLNO { get; set; }
        public Nullable<System.DateTime> DATEOFCREATE { get; set; }
        public Nullable<short> PERMONTH { get; set; }
        public Nullable<short> PERYEAR { get; set; }
        public Nullable<short> FTELNRTYPE { get; set; }
        /// <summary>
        /// FTELCODE and FTELNR are separate fields of 4 and 8 characters, so a combined value must
        /// be split before assignment or validation fails.
        /// </summary>
        [StringLength(4)]
        public string FTELCODE { get; set; }
        [StringLength(8)]
        public string FTELNR { get; set; }
        public Nullable<System.DateTime> REPORTSTARTDATE { get; set; }
        public Nullable<System.DateTime> REPORTENDDATE { get; set; }
        public Nullable<short> SMMTELNRTYPE { get; set; }
        [StringLength(4)]
        public string SMMTELCODE { get; set; }
        [StringLength(8)]
        public string SMMTELNR { get; set; }
        public Nullable<short> BOOKSTATUS { get; set; }
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        /// <summary>
        /// Creation time is spread over a date and three shorts named for hour, minute and second.
        /// Rebuilding a full timestamp means combining all four, and a null in any part leaves it
        /// incomplete.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> FILESIZE { get; set; }
        [StringLength(16)]
        public string CONTROLNOBEG { get; set; }
        public Nullable<short> FILECOUNT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> WITHTIMESTAMP { get; set; }
        /// <summary>
        /// TIMESTAMPDATE and TIMESTAMPTIME are held apart, with the time as a separate int rather
        /// than part of the DateTime.
        /// </summary>
        public Nullable<System.DateTime> TIMESTAMPDATE { get; set; }
        public Nullable<int> TIMESTAMPTIME { get; set; }
        public Nullable<short> WITHGROUP { get; set; }
        [StringLength(21)]
        public string TAXNR { get; set; }
        public Nullable<short> GROUPNO { get; set; }
        public Nullable<short> PARTLYSENT { get; set; }
        [StringLength(251)]
        public string SENDSTATUSSTR { get; set; }
        public Nullable<int> BJOURNALNO { get; set; }
        public Nullable<int> EJOURNALNO { get; set; }
        public Nullable<int> BGLOBLINENO { get; set; }
        public Nullable<int> EGLOBLINENO { get; set; }
        /// <summary>
        /// These are nullable doubles, so .Value throws InvalidOperationException when the column
        /// is null, and sums carry binary rounding; read them with GetValueOrDefault and compare
        /// with a tolerance.
        /// </summary>
        public Nullable<double> TOTALDEBIT { get; set; }
        public Nullable<double> TOTALCREDIT { get; set; }
        public Nullable<short> CURRTYPE { get; set; }
        public Nullable<System.DateTime> ORJREPSTARTDATE { get; set; }
        public Nullable<short> SENDINGCNT { get; set; }
    }
}
