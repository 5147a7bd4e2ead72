/*
 * Data class for one table row, made of a [Key] integer, length-limited strings and nullable
 * numbers and dates, with no behaviour of its own. The StringLength values set the maximum lengths
 * that validation or schema generation sees, and every property other than LOGICALREF accepts
 * null. Creation and modification times are spread over a date plus separate hour, minute and
 * second fields, so a full timestamp has to be reassembled from four properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CAMPAIGN
    {
        /// <summary>
        /// Primary key; as a non-nullable Int32 it defaults to 0 on a new object.
        /// </summary>
        [Key]
        public Int32 LOGICALREF {get; set;}
        /// <summary>
        /// Short integer flags and codes; their meaning is not enforced here, so any Int16 value or
        /// null is accepted.
        /// </summary>
        public Int16? ACTIVE {get; set;}
        public Int16? CARDTYPE {get; set;}
        [StringLength(25)]
        public string CODE {get; set;}
        [StringLength(51)]
        public string NAME {get; set;}
        /// <summary>
        /// Every SPECODE and CYPHCODE field in this class is limited to 11 characters, while
        /// CLIENTCODE, TRADINGGRP and PAYPLANCODE allow 17.
        /// </summary>
        [StringLength(11)]
        public string SPECODE {get; set;}
        [StringLength(11)]
        public string CYPHCODE {get; set;}
        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable dates; nothing here requires BEGDATE to
        /// precede ENDDATE or either to be set.
        /// </summary>
        public DateTime? BEGDATE {get; set;}
        public DateTime? ENDDATE {get; set;}
        [StringLength(11)]
        public string PRIORITYGRP {get; set;}
        public Int16? PRIORITY {get; set;}
        public Int16? DONTFIXLINES {get; set;}
        [StringLength(17)]
        public string CLIENTCODE {get; set;}
        [StringLength(11)]
        public string CLSPECODE {get; set;}
        [StringLength(17)]
        public string TRADINGGRP {get; set;}
        [StringLength(17)]
        public string PAYPLANCODE {get; set;}
        [StringLength(11)]
        public string PPGROUPCODE {get; set;}
        /// <summary>
        /// The four location codes share a 13-character limit.
        /// </summary>
        [StringLength(13)]
        public string TOWNCODE {get; set;}
        [StringLength(13)]
        public string DISTRICTCODE {get; set;}
        [StringLength(13)]
        public string CITYCODE {get; set;}
        [StringLength(13)]
        public string COUNTRYCODE {get; set;}
        /// <summary>
        /// The VARIABLEDEFS strings allow up to 251 characters; a second set, numbered 21 to 25, is
        /// declared near the end with the same limit.
        /// </summary>
        [StringLength(251)]
        public string VARIABLEDEFS1 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS2 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS3 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS4 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS5 {get; set;}
        /// <summary>
        /// The created and modified groups each split a moment into a DateTime plus Int16 hour,
        /// minute and second; for 14:05:09 the three fields hold 14, 5 and 9, and readers must
        /// combine them with the date to recover the time.
        /// </summary>
        public Int16? CAPIBLOCK_CREATEDBY {get; set;}
        public DateTime? CAPIBLOCK_CREADEDDATE {get; set;}
        public Int16? CAPIBLOCK_CREATEDHOUR {get; set;}
        public Int16? CAPIBLOCK_CREATEDMIN {get; set;}
        public Int16? CAPIBLOCK_CREATEDSEC {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDBY {get; set;}
        public DateTime? CAPIBLOCK_MODIFIEDDATE {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDHOUR {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDMIN {get; set;}
        public Int16? CAPIBLOCK_MODIFIEDSEC {get; set;}
        /// <summary>
        /// SITEID, RECSTATUS and ORGLOGICREF recur with the same types in several other model
        /// classes.
        /// </summary>
        public Int16? SITEID {get; set;}
        public Int16? RECSTATUS {get; set;}
        public Int32? ORGLOGICREF {get; set;}
        public Int32? WFSTATUS {get; set;}
        /// <summary>
        /// ORGLOGOID is a 25-character string, unlike the Int32 ORGLOGICREF above it.
        /// </summary>
        [StringLength(25)]
        public string ORGLOGOID {get; set;}
        /// <summary>
        /// DOCDOCODE allows 33 characters, the longest limit among the code fields in this class.
        /// </summary>
        [StringLength(33)]
        public string DOCDOCODE {get; set;}
        [StringLength(11)]
        public string DOCSPECODE {get; set;}
        [StringLength(11)]
        public string DOCCYPHCODE {get; set;}
        /// <summary>
        /// CLSPECODE2 to CLSPECODE5 follow CLSPECODE with the same 11-character limit.
        /// </summary>
        [StringLength(11)]
        public string CLSPECODE2 {get; set;}
        [StringLength(11)]
        public string CLSPECODE3 {get; set;}
        [StringLength(11)]
        public string CLSPECODE4 {get; set;}
        [StringLength(11)]
        public string CLSPECODE5 {get; set;}
        [StringLength(11)]
        public string CLCYPHCODE {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS21 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS22 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS23 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS24 {get; set;}
        [StringLength(251)]
        public string VARIABLEDEFS25 {get; set;}
        /// <summary>
        /// CLAPPLYCOUNT is a nullable Int16, so as a count it tops out at 32767.
        /// </summary>
        public Int16? CLAPPLYCOUNT {get; set;}
    }
}
