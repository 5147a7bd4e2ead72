/*
 * Wide record with one property per column: a required LOGICALREF key, and length-capped strings
 * for numbers, codes, explanation lines and GUID. It also holds nullable Int16 flags, int
 * references, double totals and split date/time audit stamps. With no methods or navigation
 * properties, ACCFICHEREF, PROJECTREF and the other references are plain integers that the caller
 * resolves.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_01_BNFICHE
    {
        [Key]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        [StringLength(17)]
        public string FICHENO { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Int16? BRANCH { get; set; }
        /// <summary>
        /// The property is spelled DEPARMENT, and by convention the mapped column takes the
        /// property name unless configured otherwise, so renaming it changes the column it binds
        /// to.
        /// </summary>
        public Int16? DEPARMENT { get; set; }
        public Int16? TRCODE { get; set; }
        public Int16? MODULENR { get; set; }
        public int? SOURCEFREF { get; set; }
        public Int16? ACCOUNTED { get; set; }
        public Int16? CANCELLED { get; set; }
        public Int16? SIGN { get; set; }
        /// <summary>
        /// DEBITTOT and CREDITTOT, like REPDEBIT and REPCREDIT further down, are separate nullable
        /// doubles; nothing here recomputes them from other rows.
        /// </summary>
        public double? DEBITTOT { get; set; }
        public double? CREDITTOT { get; set; }
        /// <summary>
        /// Each of the four GENEXP lines is capped at 51 characters, so a 52-character line fails
        /// validation.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        public Int16? PRINTCNT { get; set; }
        public Int16? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public Int16? CAPIBLOCK_CREATEDHOUR { get; set; }
        public Int16? CAPIBLOCK_CREATEDMIN { get; set; }
        public Int16? CAPIBLOCK_CREATEDSEC { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Int16? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Int16? CANCELLEDACC { get; set; }
        public int? ACCFICHEREF { get; set; }
        public Int16? GENEXCTYP { get; set; }
        public Int16? LINEEXCTYP { get; set; }
        public Int16? SITEID { get; set; }
        public Int16? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public double? REPDEBIT { get; set; }
        public double? REPCREDIT { get; set; }
        public Int16? TEXTINC { get; set; }
        public int? WFSTATUS { get; set; }
        public Int16? CRCARDWZD { get; set; }
        public int? BNACCOUNTREF { get; set; }
        [StringLength(17)]
        public string TRANGRPNO { get; set; }
        public int? PROJECTREF { get; set; }
        public int? COLLATROLLREF { get; set; }
        public int? COLLATTRNREF { get; set; }
        public int? BNCRREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Int16? REFLECTED { get; set; }
        public int? REFLACCFICHEREF { get; set; }
        public Int16? CANCELLEDREFLACC { get; set; }
        /// <summary>
        /// APPROVE and APPROVEDATE are independent nullable fields, so setting one does not set the
        /// other.
        /// </summary>
        public Int16? APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public int? COLLATCARDREF { get; set; }
        public int? SALESMANREF { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        public Int16? CRCARDWZDPER { get; set; }
        public int? LEASINGREF { get; set; }
        public int? OFFERREF { get; set; }
        public int? CRCARDFCREF { get; set; }
        public Int16? FROMCREDITCLOSE { get; set; }
    }
}
