/*
 * Maps a row for Entity Framework that combines the coded cost and status fields seen on
 * LG_001_EMPGROUP with name, identity, birth date, address and contact fields, keyed by
 * LOGICALREF.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EMPLOYEE
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CODE and NAME use the same limits as LG_001_EMPGROUP's CODE and NAME, 25 and 51
        /// characters.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<short> FACTORYDIVNR { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        /// <summary>
        /// CALENDARREF, PERSCARDREF and the later SHFTGRPREF are plain ints, and no ForeignKey
        /// attribute ties them to another entity.
        /// </summary>
        public Nullable<int> CALENDARREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> PERSCARDREF { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public Nullable<double> OPERATIONTIME { get; set; }
        public Nullable<double> HOURLYSTDCOST { get; set; }
        public Nullable<double> HOURLYSTDRPCOST { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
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
        /// <summary>
        /// TEXTINC and IMAGEINC are nullable shorts, so they hold a number or null rather than true
        /// or false.
        /// </summary>
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> IMAGEINC { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> SHFTGRPREF { get; set; }
        /// <summary>
        /// EMPNAME and EMPSURNAME are separate 51-character fields beside NAME, and nothing here
        /// keeps them in step, so updating one leaves the others unchanged.
        /// </summary>
        [StringLength(51)]
        public string EMPNAME { get; set; }
        [StringLength(51)]
        public string EMPSURNAME { get; set; }
        /// <summary>
        /// TCKNO is text of up to 16 characters, so leading zeros are kept and no numeric check is
        /// applied.
        /// </summary>
        [StringLength(16)]
        public string TCKNO { get; set; }
        /// <summary>
        /// BIRTHDATE is a nullable DateTime, so any age calculation must handle null.
        /// </summary>
        public Nullable<System.DateTime> BIRTHDATE { get; set; }
        [StringLength(9)]
        public string BLOODGRP { get; set; }
        [StringLength(17)]
        public string REGISTERCODE { get; set; }
        [StringLength(21)]
        public string SOCIALSECNO { get; set; }
        /// <summary>
        /// Address parts have their own limits: 51 for ADDR1, ADDR2, DISTRICT and TOWN, 21 for CITY
        /// and COUNTRY, and 13 for each code. A 22-character city name fails validation on
        /// SaveChanges.
        /// </summary>
        [StringLength(51)]
        public string ADDR1 { get; set; }
        [StringLength(51)]
        public string ADDR2 { get; set; }
        [StringLength(51)]
        public string DISTRICT { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        /// <summary>
        /// Phone fields hold 16 characters and EMAILADDR holds 51, with no format check beyond
        /// length.
        /// </summary>
        [StringLength(16)]
        public string TELNRS1 { get; set; }
        [StringLength(16)]
        public string TELNRS2 { get; set; }
        [StringLength(51)]
        public string EMAILADDR { get; set; }
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
