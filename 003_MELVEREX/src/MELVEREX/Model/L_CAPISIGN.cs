/*
 * Holds one settings row under a LOGICALREF key: string columns capped between 31 and 255
 * characters, nullable shorts and ints, and no methods. StringLength is its only rule, so numeric
 * values are stored as given and any column but the key may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_CAPISIGN
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(51)]
        public string SIGN { get; set; }
        public Nullable<int> VERS { get; set; }
        /// <summary>
        /// KEY1 to KEY4 are four separate nullable shorts, so each can be null on its own, and
        /// reading them together means naming all four.
        /// </summary>
        public Nullable<short> KEY1 { get; set; }
        public Nullable<short> KEY2 { get; set; }
        public Nullable<short> KEY3 { get; set; }
        public Nullable<short> KEY4 { get; set; }
        [StringLength(31)]
        public string WEBACC { get; set; }
        [StringLength(255)]
        public string WEBSERVER { get; set; }
        public Nullable<short> MTYPE { get; set; }
        [StringLength(81)]
        public string OTHERPRGPATH { get; set; }
        public Nullable<short> ESLIBRARY { get; set; }
        public Nullable<short> NOTUSEHINT { get; set; }
        public Nullable<short> USESITEBTERM { get; set; }
        [StringLength(31)]
        public string LCONNUSER { get; set; }
        /// <summary>
        /// Every column ending in PASS is capped at 32 characters, however wide its user column is:
        /// LCONNUSER allows 31, EMAILUSERNAME 255 and LDBBACKUPUSER 201.
        /// </summary>
        [StringLength(32)]
        public string LCONNUSERPASS { get; set; }
        [StringLength(255)]
        public string WEBLINK { get; set; }
        [StringLength(255)]
        public string EMAILSERVERADDR { get; set; }
        [StringLength(255)]
        public string EMAILADDR { get; set; }
        [StringLength(255)]
        public string EMAILUSERNAME { get; set; }
        [StringLength(32)]
        public string EMAILPASS { get; set; }
        /// <summary>
        /// EMAILSERVERPORT is a nullable int with no range attribute, so any int value passes.
        /// </summary>
        public Nullable<int> EMAILSERVERPORT { get; set; }
        /// <summary>
        /// USETLS and SSLTYPE are independent shorts; nothing here makes one depend on the other.
        /// </summary>
        public Nullable<short> USETLS { get; set; }
        public Nullable<short> SSLTYPE { get; set; }
        [StringLength(201)]
        public string LDBBACKUPUSER { get; set; }
        [StringLength(32)]
        public string LDBBACKUPUSERPASS { get; set; }
        [StringLength(201)]
        public string LDBBACKUPDOMAIN { get; set; }
        [StringLength(51)]
        public string LDBBACKUPDOMAINIP { get; set; }
        [StringLength(201)]
        public string LDBBACKUPDATASETID { get; set; }
        [StringLength(201)]
        public string LDBBACKUPDATASETNAME { get; set; }
        public Nullable<short> LDBBACKUPEXECAVREG { get; set; }
        [StringLength(201)]
        public string LDBBACKUPWEBSRVURL { get; set; }
        [StringLength(201)]
        public string LDBBACKUPREPORTLINK { get; set; }
        public Nullable<short> TIGERHR { get; set; }
        public Nullable<short> MAXDOPNR { get; set; }
    }
}
