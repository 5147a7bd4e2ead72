/*
 * Gives Entity Framework a code-first row with an int key, three DateTime dates, nullable double
 * amounts and rates, a short STAGE, and length-limited text fields. Every column except the key is
 * nullable, and the audit stamps keep the time of day in separate short fields.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSOPPOR
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// OPPNO holds at most 17 characters, so an 18-character value fails EF validation when the
        /// context saves.
        /// </summary>
        [StringLength(17)]
        public string OPPNO { get; set; }
        [StringLength(121)]
        public string DESCRIPTION { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<System.DateTime> EXPECDATE { get; set; }
        public Nullable<System.DateTime> CLOSEDATE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> CSTVNDREF { get; set; }
        public Nullable<int> CONTACTREF { get; set; }
        /// <summary>
        /// EXPECREV, REVRATE and REVCAMOUNT are stored independently, and nothing in this class
        /// derives one from the others.
        /// </summary>
        public Nullable<double> EXPECREV { get; set; }
        public Nullable<short> REVCURR { get; set; }
        public Nullable<double> REVRATE { get; set; }
        public Nullable<double> REVCAMOUNT { get; set; }
        /// <summary>
        /// SUCCPROB is a plain nullable double with no range attribute, so EF accepts any value.
        /// </summary>
        public Nullable<double> SUCCPROB { get; set; }
        public Nullable<short> STAGE { get; set; }
        [StringLength(121)]
        public string COMMENTS { get; set; }
        public Nullable<int> SITEID { get; set; }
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
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTREV { get; set; }
        /// <summary>
        /// GUID is a string of at most 37 characters, not System.Guid, so EF does no parsing.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
