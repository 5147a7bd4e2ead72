/*
 * Holds one keyed row of nullable columns, a binary column and length-limited strings as plain
 * properties with no logic. The Schema namespace is imported for the Column attribute that maps
 * GRPFILTER.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace MELVEREX.Model
{
    public class LG_001_ACCCODES
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> MODNR { get; set; }
        /// <summary>
        /// Column(TypeName = "image") maps the byte array to the SQL Server image type, and a null
        /// array stores no bytes.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] GRPFILTER { get; set; }
        public Nullable<double> VATRATE { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        /// <summary>
        /// CALCFORMULA is stored text of at most 251 characters, and this class neither parses nor
        /// evaluates it.
        /// </summary>
        [StringLength(251)]
        public string CALCFORMULA { get; set; }
        [StringLength(25)]
        public string INDEXCODE { get; set; }
        /// <summary>
        /// The created and modified blocks each store a nullable DateTime plus separate hour,
        /// minute and second shorts; nothing here combines or range-checks them, so an hour of 25
        /// is accepted.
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
        public Nullable<short> PREVALUE { get; set; }
        public Nullable<short> PRDIFF { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<short> BRANCHNR { get; set; }
        public Nullable<short> EFFECTIVECOST { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string SPECODE { get; set; }
    }
}
