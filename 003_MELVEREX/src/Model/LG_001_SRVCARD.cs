/*
 * Holds one row of a service card: code and definition text, tax and deduction settings,
 * references to payment, unit set, project and extra tax rows, and created and modified stamps.
 * Like the other model classes it is plain data keyed on LOGICALREF, with length limits only in
 * StringLength attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SRVCARD
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public short? ACTIVE { get; set; }
        public short? CARDTYPE { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// VAT and RETURNVAT are plain double? values with no range check in the class, so negative
        /// numbers or null pass through unchanged.
        /// </summary>
        public double? VAT { get; set; }
        public int? EXTENREF { get; set; }
        public int? PAYMENTREF { get; set; }
        public int? UNITSETREF { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? WFSTATUS { get; set; }
        public double? RETURNVAT { get; set; }
        public short? IMPORTEXPNS { get; set; }
        public short? AFFECTCOST { get; set; }
        public int? ADDTAXREF { get; set; }
        public short? DISTTYPE { get; set; }
        public int? EXTACCESSFLAGS { get; set; }
        public short? USEDINPERIODS { get; set; }
        public short? CANDEDUCT { get; set; }
        public short? DEDUCTIONPART1 { get; set; }
        public short? DEDUCTIONPART2 { get; set; }
        public short? EXEMPTFROMTAXDECL { get; set; }
        public short? CURRDIFF { get; set; }
        [StringLength(11)]
        public string DEDUCTCODE { get; set; }
        public int? PROJECTREF { get; set; }
        /// <summary>
        /// DEFINITION2 allows 201 characters while DEFINITION_ allows 51, so text copied from the
        /// second into the first can fail validation.
        /// </summary>
        [StringLength(201)]
        public string DEFINITION2 { get; set; }
    }
}
