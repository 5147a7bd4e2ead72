/*
 * Maps one row as an Entity Framework code-first entity with a path and a file name of up to 101
 * characters each, a nullable ACTREF int, and audit stamps that keep the time of day in separate
 * short fields.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SLSFILES
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// PATH and FILENAME_ are length-checked separately, so a 60-character path with a
        /// 60-character name passes even though together they reach 120.
        /// </summary>
        [StringLength(101)]
        public string PATH { get; set; }
        [StringLength(101)]
        public string FILENAME_ { get; set; }
        public Nullable<int> FILETYPE { get; set; }
        public Nullable<short> INDISK { get; set; }
        public Nullable<int> ACTREF { get; set; }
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
    }
}
