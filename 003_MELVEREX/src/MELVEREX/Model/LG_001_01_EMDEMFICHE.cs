/*
 * Holds one header record per row as settable properties with no logic. LOGICALREF is the key, the
 * string columns carry StringLength limits that validation checks, and all other columns are
 * nullable value types. It declares the same members, with the same types and lengths, as
 * LG_001_01_EMFICHE, so values can be copied property by property between the two. The class is
 * partial, so further members may live in another part.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EMDEMFICHE
    {
        /// <summary>
        /// This is the only non-nullable member, so a fresh instance holds 0 here; [Key] makes it
        /// the entity key for mappers that read data annotations.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> TRCODE { get; set; }
        /// <summary>
        /// StringLength(33) lets validation accept up to 33 characters, so a 34-character FICHENO
        /// fails. Null passes, because the attribute limits length and does not require a value.
        /// </summary>
        [StringLength(33)]
        public string FICHENO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(33)]
        public string DOCODE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> MODULENO { get; set; }
        public Nullable<int> SOURCEFREF { get; set; }
        public Nullable<int> EXTENREF { get; set; }
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        public Nullable<int> JOURNALNO { get; set; }
        /// <summary>
        /// These totals are nullable doubles, so null means no stored value and differs from 0.0.
        /// Sums over many records need an explicit choice, such as ?? 0.
        /// </summary>
        public Nullable<double> TOTALACTIVE { get; set; }
        public Nullable<double> TOTALPASSIVE { get; set; }
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The date and the hour, minute and second shorts that follow are separate members. Code
        /// that needs the full moment must read all four together, and nothing here keeps them
        /// consistent.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> MODULENR { get; set; }
        public Nullable<int> CANCFREF { get; set; }
        public Nullable<double> EMUTOTACTIVE { get; set; }
        public Nullable<double> EMUTOTPASSIVE { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICALREF { get; set; }
        public Nullable<double> REPTOTACTIVE { get; set; }
        public Nullable<double> REPTOTPASSIVE { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> CROSSFREF { get; set; }
        public Nullable<short> CROSSFLAG { get; set; }
        public Nullable<short> DOCTYPE { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> BDGTFCTYPE { get; set; }
        public Nullable<int> BDGTFCREF { get; set; }
        public Nullable<short> FROMDEMTYPE { get; set; }
        public Nullable<int> EMDEMFCREF { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<short> VIAAUTOGL { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<System.DateTime> DOCDATE { get; set; }
        public Nullable<short> BATCHTYPE { get; set; }
        /// <summary>
        /// Length 37 leaves room for the 36-character hyphenated GUID text. The value is a plain
        /// string, so nothing here checks its format, only its length.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        public Nullable<short> LINEBASEDDOCDET { get; set; }
        public Nullable<short> ISIMPDISTFC { get; set; }
    }
}
