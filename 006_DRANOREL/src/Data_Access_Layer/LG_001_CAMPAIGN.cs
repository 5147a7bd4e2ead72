/*
 * Holds one record's values as a flat set of public auto-properties with no logic, validation or
 * methods, so whatever is assigned is stored and read back unchanged. Every numeric and date
 * property except LOGICALREF is Nullable, so an unset one reads as null rather than zero, and
 * every string property also starts as null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Security.Cryptography;
using DRANOREL;
using Newtonsoft.Json;
using System.Web;


namespace DRANOREL
{
    /// <summary>
    /// Any caller can overwrite any field, including LOGICALREF, because every setter is public and
    /// none checks ranges, lengths or consistency between fields.
    /// </summary>
    public class LG_001_CAMPAIGN
    {
        /// <summary>
        /// As the only non-nullable value type here, LOGICALREF can never be null; a freshly
        /// constructed instance carries 0 until it is assigned.
        /// </summary>
        public int LOGICALREF { get; set; }

        public Nullable<short> ACTIVE { get; set; }

        public Nullable<short> CARDTYPE { get; set; }

        public string CODE { get; set; }

        public string NAME { get; set; }

        public string SPECODE { get; set; }

        public string CYPHCODE { get; set; }

        /// <summary>
        /// BEGDATE and ENDDATE are independent nullable dates; nothing here requires either to be
        /// set or checks that BEGDATE falls before ENDDATE.
        /// </summary>
        public Nullable<DateTime> BEGDATE { get; set; }

        public Nullable<DateTime> ENDDATE { get; set; }

        public string PRIORITYGRP { get; set; }

        public Nullable<short> PRIORITY { get; set; }

        public Nullable<short> DONTFIXLINES { get; set; }

        public string CLIENTCODE { get; set; }

        public string CLSPECODE { get; set; }

        public string TRADINGGRP { get; set; }

        public string PAYPLANCODE { get; set; }

        public string PPGROUPCODE { get; set; }

        public string TOWNCODE { get; set; }

        public string DISTRICTCODE { get; set; }

        public string CITYCODE { get; set; }

        public string COUNTRYCODE { get; set; }

        public string VARIABLEDEFS1 { get; set; }

        public string VARIABLEDEFS2 { get; set; }

        public string VARIABLEDEFS3 { get; set; }

        public string VARIABLEDEFS4 { get; set; }

        public string VARIABLEDEFS5 { get; set; }

        /// <summary>
        /// Each creation stamp is spread over a nullable date plus three nullable short fields, so
        /// a reader combining them must handle each part being null on its own, for example a date
        /// present while CAPIBLOCK_CREATEDHOUR is null.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }

        public Nullable<DateTime> CAPIBLOCK_CREADEDDATE { get; set; }

        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }

        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }

        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }

        /// <summary>
        /// The modification stamp uses the same date-plus-three-shorts layout as the creation
        /// fields, with the same independent nulls.
        /// </summary>
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }

        public Nullable<DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }

        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }

        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }

        public Nullable<short> SITEID { get; set; }

        public Nullable<short> RECSTATUS { get; set; }

        public Nullable<int> ORGLOGICREF { get; set; }

        public Nullable<int> WFSTATUS { get; set; }

        public string ORGLOGOID { get; set; }

        public string DOCDOCODE { get; set; }

        public string DOCSPECODE { get; set; }

        public string DOCCYPHCODE { get; set; }

        public string CLSPECODE2 { get; set; }

        public string CLSPECODE3 { get; set; }

        public string CLSPECODE4 { get; set; }

        public string CLSPECODE5 { get; set; }

        public string CLCYPHCODE { get; set; }

        public string VARIABLEDEFS21 { get; set; }

        public string VARIABLEDEFS22 { get; set; }

        public string VARIABLEDEFS23 { get; set; }

        public string VARIABLEDEFS24 { get; set; }

        public string VARIABLEDEFS25 { get; set; }

        public Nullable<short> CLAPPLYCOUNT { get; set; }

        /// <summary>
        /// GUID is held as a plain string rather than System.Guid, so its format is never checked
        /// on assignment.
        /// </summary>
        public string GUID { get; set; }
    }
}
