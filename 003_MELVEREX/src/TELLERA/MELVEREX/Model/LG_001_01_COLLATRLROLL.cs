/*
 * Holds one record as public auto-properties with no behavior: an int key, nullable references,
 * codes, amounts and audit fields, and several length-limited strings. Nothing links it to other
 * classes in code, because its Nullable<int> columns are bare numbers with no navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations; using System.Data.Entity.ModelConfiguration;

namespace MELVEREX.Model
{
    
    public class LG_001_01_COLLATRLROLL
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Because these are bare Nullable&lt;int&gt; values, null and 0 are different states, and
        /// setting them checks no foreign key.
        /// </summary>
        public Nullable<int> CLCARDREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        [StringLength(9)]
        public string ROLLNO { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        /// <summary>
        /// Short columns hold -32768 to 32767. Assigning an int needs an explicit cast, which in an
        /// unchecked context turns 40000 into -25536 without error.
        /// </summary>
        public Nullable<short> TRCODE { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> PROCTYPE { get; set; }
        public Nullable<short> ACCOUNTED { get; set; }
        public Nullable<short> DOCCNT { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        /// <summary>
        /// TOTAL is a nullable double, so a missing total is null rather than 0, and LINQ Sum over
        /// these values skips the nulls.
        /// </summary>
        public Nullable<double> TOTAL { get; set; }
        public Nullable<short> TRCURR { get; set; }
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        /// <summary>
        /// Each of the four text columns has its own 51-character limit, and the class does not
        /// join or split text between them.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }
        [StringLength(51)]
        public string GENEXP2 { get; set; }
        [StringLength(51)]
        public string GENEXP3 { get; set; }
        [StringLength(51)]
        public string GENEXP4 { get; set; }
        public Nullable<int> ACCFICHEREF { get; set; }
        public Nullable<int> ACCREF { get; set; }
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
        public Nullable<short> CANCELLED { get; set; }
        public Nullable<short> CANCELLEDACC { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        /// <summary>
        /// GUID has the same 37-character limit as in the card class, which fits a 36-character
        /// hyphenated Guid string.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
