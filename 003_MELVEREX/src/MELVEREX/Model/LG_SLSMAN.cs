/*
 * Describes an Entity Framework code-first row with an int key, length-limited code, name,
 * position and phone strings, and nullable numeric flags and references. Audit stamps pair a
 * DateTime date with separate short hour, minute and second fields.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSMAN
    {
        /// <summary>
        /// With no DatabaseGenerated attribute, EF's single-int-key convention makes LOGICALREF
        /// store-generated and omits it from inserts.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CODE is neither a key nor marked unique here, so EF itself does not check it for
        /// duplicates.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(11)]
        public string POSITION_ { get; set; }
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
        public Nullable<int> SITEID { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// USERID is a short, while SITEID and ORGLOGICREF are int.
        /// </summary>
        public Nullable<short> USERID { get; set; }
        public Nullable<short> DEPTID { get; set; }
        public Nullable<short> DIVISID { get; set; }
        public Nullable<short> FIRMNR { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<short> TYP { get; set; }
        [StringLength(31)]
        public string TELNUMBER { get; set; }
    }
}
