/*
 * Entity for one row with nullable short flags and user numbers, and a nullable DATE_ with a
 * separate int TIME_. FROMUSER, TOUSER and SUBJECT are each capped at 201 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_MESSAGES
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> READFLAG { get; set; }
        public Nullable<short> SENDEDCOPY { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<short> FROMUSERNR { get; set; }
        [StringLength(201)]
        public string FROMUSER { get; set; }
        public Nullable<short> TOUSERNR { get; set; }
        [StringLength(201)]
        public string TOUSER { get; set; }
        [StringLength(201)]
        public string SUBJECT { get; set; }
        public Nullable<int> TIME_ { get; set; }
        /// <summary>
        /// Column(TypeName = "image") asks the mapper to store LDATA as the SQL Server image type
        /// instead of the provider's default type for byte[].
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
