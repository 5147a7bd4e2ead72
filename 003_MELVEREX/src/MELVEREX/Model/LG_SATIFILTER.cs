/*
 * Gives Entity Framework a code-first mapping in which every column but the int key is nullable.
 * LDATA holds a binary payload, and the created and modified stamps are split into separate date,
 * hour, minute and second fields.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_SATIFILTER
    {
        /// <summary>
        /// A lone int key with no DatabaseGenerated attribute is treated by EF convention as
        /// store-generated, so EF leaves it out of inserts.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> DATATYPE { get; set; }
        public Nullable<int> OWNERID { get; set; }
        public Nullable<int> INSTANCE { get; set; }
        public Nullable<short> DEFAULTFLG { get; set; }
        [StringLength(51)]
        public string TEMPNAME { get; set; }
        [StringLength(81)]
        public string EXPLANATION { get; set; }
        public Nullable<int> DATASIZE { get; set; }
        public Nullable<short> UPDATEINFO_CREATEDBY { get; set; }
        /// <summary>
        /// The created and modified dates are int here, not DateTime, so EF does no date conversion
        /// on read or write.
        /// </summary>
        public Nullable<int> UPDATEINFO_CREATEDDATE { get; set; }
        public Nullable<short> UPDATEINFO_CREATEDHOUR { get; set; }
        public Nullable<short> UPDATEINFO_CREATEDMIN { get; set; }
        public Nullable<short> UPDATEINFO_CREATEDSEC { get; set; }
        public Nullable<short> UPDATEINFO_MODIFIEDBY { get; set; }
        public Nullable<int> UPDATEINFO_MODIFIEDDATE { get; set; }
        public Nullable<short> UPDATEINFO_MODIFIEDHOUR { get; set; }
        public Nullable<short> UPDATEINFO_MODIFIEDMIN { get; set; }
        public Nullable<short> UPDATEINFO_MODIFIEDSEC { get; set; }
        public Nullable<short> USERDEFAULT { get; set; }
        public Nullable<int> USERNR { get; set; }
        [StringLength(11)]
        public string AUTHCODE { get; set; }
        public Nullable<short> WEBDEFFLG { get; set; }
        /// <summary>
        /// Maps the byte array to the SQL Server image column type instead of EF's default
        /// varbinary(max).
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
