/*
 * Entity for one row holding MESSAGEREF, ATTIDX, a FILENAME of up to 251 characters and a nullable
 * double FILESIZE. LDATA holds the bytes and is mapped to the SQL Server image column type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_MESSAGEATT
    {
		[Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> MESSAGEREF { get; set; }
        public Nullable<short> ATTIDX { get; set; }
        [StringLength(251)]
        public string FILENAME { get; set; }
        public Nullable<double> FILESIZE { get; set; }
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }
    }
}
