/*
 * Holds one row of data as a plain class: an int key, string columns whose maximum lengths are set
 * by StringLength, and nullable short, int and DateTime columns. It has no methods or constructor,
 * so every value is set and checked by the code that uses it.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_SUPPCRSET
    {
        /// <summary>
        /// Key marks LOGICALREF as the identity of the row for frameworks that read
        /// DataAnnotations; as a non-nullable int it holds 0 until something assigns it.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// StringLength(25) sets only a maximum: a 26-character CODE fails validation, while null
        /// and the empty string both pass.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE1 { get; set; }
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }
        [StringLength(11)]
        public string CLSPECODE3 { get; set; }
        [StringLength(11)]
        public string CLSPECODE4 { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        /// <summary>
        /// Nullable columns default to null, so code reading them must handle a missing value, for
        /// example with GetValueOrDefault.
        /// </summary>
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The created date and its hour, minute and second are separate properties; nothing here
        /// keeps them in step, so whoever sets one must set the others.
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
        /// <summary>
        /// GUID is kept as text of at most 37 characters, not as a System.Guid, so no format is
        /// checked here.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
