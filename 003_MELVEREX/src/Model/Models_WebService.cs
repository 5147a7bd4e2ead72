/*
 * Declares entity classes using the same attribute scheme as the personnel models: [Key] on
 * LOGICALREF, [StringLength] caps on text and Nullable value types for columns that may hold null.
 * No class has navigation properties; rows refer to each other only through int fields such as
 * CHARCODEREF, WSGRPREF, WSREF and WORKSTATREF, which the calling code must join itself. Three
 * classes carry the created and modified stamp group, and two carry a 37-character GUID string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_WSCHCODE
    {
        /// <summary>
        /// [Key] is needed because LOGICALREF does not match the Id naming convention, so without
        /// it no key would be found.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// APPROVED and ACTIVE are nullable shorts, so null, 0 and any other value stay distinct,
        /// and callers must decide how each is read.
        /// </summary>
        public Nullable<short> APPROVED { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> TEXTINC { get; set; }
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
        public Nullable<int> WFSTATUS { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// NAME2 has the same 51-character cap as NAME; no rule here requires either to be filled.
        /// </summary>
        [StringLength(51)]
        public string NAME2 { get; set; }
    }

    public class LG_001_WSCHVAL
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CHARCODEREF is a bare int with no declared link; the rows belonging to one parent are
        /// found only by filtering on this value.
        /// </summary>
        public Nullable<int> CHARCODEREF { get; set; }
        public Nullable<short> VALNO { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(51)]
        public string NAME2 { get; set; }
    }

    public class LG_001_WSGRPASS
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> WSGRPREF { get; set; }
        /// <summary>
        /// PRIORITY is stored but not used for ordering here; queries must sort by it explicitly.
        /// </summary>
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<int> WSREF { get; set; }
        public Nullable<short> DOMINSHFTGRP { get; set; }
    }

    public class LG_001_WSGRPF
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        public Nullable<short> APPROVED { get; set; }
        /// <summary>
        /// OPERATIONTIME and the hourly cost fields are doubles, so totals computed from them carry
        /// floating-point rounding.
        /// </summary>
        public Nullable<double> OPERATIONTIME { get; set; }
        public Nullable<double> HOURLYSTDCOST { get; set; }
        public Nullable<double> HOURLYSTDRPCOST { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<short> ACTIVE { get; set; }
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
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> IMAGEINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        /// <summary>
        /// The four fields here form two reference pairs, each an ACCREF and a CENTER value.
        /// Nothing keeps the two halves of a pair set together.
        /// </summary>
        public Nullable<int> HOURDIFFACCREF { get; set; }
        public Nullable<int> HOURDIFFCENTER { get; set; }
        public Nullable<int> PAYDIFFACCREF { get; set; }
        public Nullable<int> PAYDIFFCENTER { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }

    public class LG_001_WSOVHCASGN
    {
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> WSREF { get; set; }
        public Nullable<int> OVHDCENTERREF { get; set; }
        /// <summary>
        /// HASACTIVITYRIGHT is a nullable short rather than a bool, so a null value is separate
        /// from zero.
        /// </summary>
        public Nullable<short> HASACTIVITYRIGHT { get; set; }
    }

    public class LG_001_WSTATPART
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// WORKSTATREF is the only link from a row to its owner, and a null value leaves the row
        /// unattached.
        /// </summary>
        public Nullable<int> WORKSTATREF { get; set; }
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
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
