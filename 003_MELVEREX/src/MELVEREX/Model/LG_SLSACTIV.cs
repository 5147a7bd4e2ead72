/*
 * Maps one row as an Entity Framework code-first entity whose columns are all nullable except the
 * int key. Dates are DateTime values, with the time of day kept in separate int or short fields.
 * The two descriptions and the GUID are length-limited strings, and EF validation rejects any
 * string longer than its StringLength when the context saves.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSACTIV
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, EF's convention for a single int key treats
        /// LOGICALREF as store-generated.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// DATE_ and TIME_ are separate columns, so a filter on DATE_ alone ignores TIME_, and
        /// ordering by moment needs both.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> TIME_ { get; set; }
        public Nullable<short> ACTTYPE { get; set; }
        public Nullable<int> OPPORREF { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<int> CSTVNDREF { get; set; }
        public Nullable<int> ACTORDER { get; set; }
        [StringLength(121)]
        public string DESCRIPTION { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> APPROVAL { get; set; }
        public Nullable<System.DateTime> DUEDATE { get; set; }
        public Nullable<int> DUETIME { get; set; }
        public Nullable<short> SENDVIA { get; set; }
        public Nullable<int> SENDREF { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// By EF's default naming the property name is the column name, so renaming
        /// CAPIBLOCK_CREADEDDATE changes the column EF reads and writes.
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> LASTREVISION { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        [StringLength(121)]
        public string DESCRIPTION2 { get; set; }
        /// <summary>
        /// GUID is a string of at most 37 characters rather than System.Guid, so EF neither parses
        /// nor checks its format.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
    }
}
