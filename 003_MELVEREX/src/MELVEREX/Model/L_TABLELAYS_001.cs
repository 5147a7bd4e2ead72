/*
 * Entity Framework entity mapped to its own table but with the same column layout as L_RPFILTS001
 * and L_RPLAYS_001. Each row has a LOGICALREF key, name and explanation text, owner and default
 * codes, user fields, split audit stamps and an image payload. A change to one of these three
 * classes does not carry over to the others.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace MELVEREX.Model
{
    public class L_TABLELAYS_001
    {
        /// <summary>
        /// LOGICALREF is the non-nullable primary key; by EF6 convention a single int key is
        /// database-generated on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        public short? DATATYPE { get; set; }

        public int? OWNERID { get; set; }

        public int? INSTANCE { get; set; }

        public short? DEFAULTFLG { get; set; }

        [StringLength(51)]
        public string TEMPNAME { get; set; }

        [StringLength(81)]
        public string EXPLANATION { get; set; }

        /// <summary>
        /// DATASIZE and LDATA are independent properties, and nothing in this class keeps the
        /// stored size equal to the array length.
        /// </summary>
        public int? DATASIZE { get; set; }

        public short? UPDATEINFO_CREATEDBY { get; set; }

        public int? UPDATEINFO_CREATEDDATE { get; set; }

        public short? UPDATEINFO_CREATEDHOUR { get; set; }

        public short? UPDATEINFO_CREATEDMIN { get; set; }

        public short? UPDATEINFO_CREATEDSEC { get; set; }

        public short? UPDATEINFO_MODIFIEDBY { get; set; }

        public int? UPDATEINFO_MODIFIEDDATE { get; set; }

        public short? UPDATEINFO_MODIFIEDHOUR { get; set; }

        public short? UPDATEINFO_MODIFIEDMIN { get; set; }

        public short? UPDATEINFO_MODIFIEDSEC { get; set; }

        /// <summary>
        /// USERDEFAULT and USERNR are nullable, so a row with no user values reads back with nulls
        /// in both.
        /// </summary>
        public short? USERDEFAULT { get; set; }

        public int? USERNR { get; set; }

        [StringLength(11)]
        public string AUTHCODE { get; set; }

        public short? WEBDEFFLG { get; set; }

        /// <summary>
        /// LDATA maps to the SQL Server image type and is read whole with the row.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] LDATA { get; set; }

    }
}
