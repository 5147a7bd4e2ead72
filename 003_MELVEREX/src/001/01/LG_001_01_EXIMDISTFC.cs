/*
 * Declares LG_001_01_EXIMDISTFC as a partial entity class whose public properties Entity Framework
 * maps to columns, with LOGICALREF as the primary key and length limits on the string properties.
 * Every property except LOGICALREF is nullable, so a new instance holds nulls and a key of 0 until
 * values are set. The class has no logic of its own, and its int key has the same type as the
 * EXIMDISTFCREF properties in LG_001_01_EXIMDISTLN and LG_001_01_EXIMDISTPEG, though no attribute
 * or navigation property links them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_EXIMDISTFC
    {
        /// <summary>
        /// Under EF's default convention a single int key is store-generated, so a value set before
        /// insert is not sent and EF writes the generated value back into LOGICALREF after
        /// SaveChanges.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// When EF validation runs on save it checks StringLength in characters, so an 18-character
        /// FICHENO fails with a validation exception, while null and an empty string both pass.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public DateTime? DATE_ { get; set; }
        public int? FTIME { get; set; }

        [StringLength(33)]
        public string DOCODE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public short? SOURCEINDEX { get; set; }
        public short? FACTORYNR { get; set; }
        public short? BRANCH { get; set; }
        public short? DEPARTMENT { get; set; }
        public int? EXIMINFOREF { get; set; }
        public short? PROCESSNR { get; set; }
        public short? ACCOUNTED { get; set; }
        public int? ACCFICHEREF { get; set; }
        public short? ACCOUNTEDCNT { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// CAPIBLOCK_CREADEDDATE and the hour, minute and second shorts around it are separate
        /// columns, so setting one changes none of the others, and each must be assigned on its
        /// own.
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
        public short? TEXTINC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public short? EISRVDSTTYP { get; set; }
        public short? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }

        [StringLength(37)]
        public string GUID { get; set; }
        public short? PRINTCNT { get; set; }
    }
}
