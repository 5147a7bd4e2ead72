/*
 * Maps one row as an Entity Framework code-first entity that records a STATUS with a DateTime
 * RECDATE and an int RECTIME against a SLSOPPREF and a SALESMANREF, plus audit stamps.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSOHISTORY
    {
        /// <summary>
        /// EF's convention for a single int key with no DatabaseGenerated attribute treats this key
        /// as store-generated.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> SLSOPPREF { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        public Nullable<System.DateTime> RECDATE { get; set; }
        public Nullable<int> RECTIME { get; set; }
        /// <summary>
        /// STATUS is a nullable short, so a row may carry no status at all.
        /// </summary>
        public Nullable<short> STATUS { get; set; }
        [StringLength(51)]
        public string EXPLANATION { get; set; }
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
    }
}
