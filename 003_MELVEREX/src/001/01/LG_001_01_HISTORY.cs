/*
 * Declares LG_001_01_HISTORY, a partial entity keyed by int LOGICALREF that records a user name, a
 * text of up to 201 characters and a date with separate hour, minute and second fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_HISTORY
    {
        [Key]
        public int LOGICALREF { get; set; }
        public int? TABLEID { get; set; }
        public int? DATAREF { get; set; }
        public short? MODIFIEDBY { get; set; }
        /// <summary>
        /// MODIFIEDDATE and the three short time fields are independent columns, so writing only
        /// the date leaves the time fields null on a new row.
        /// </summary>
        public DateTime? MODIFIEDDATE { get; set; }
        public short? MODIFIEDHOUR { get; set; }
        public short? MODIFIEDMIN { get; set; }
        public short? MODIFIEDSEC { get; set; }

        [StringLength(21)]
        public string USERNAME { get; set; }

        /// <summary>
        /// MODIFTXT allows 201 characters; longer text fails EF validation on save and is not
        /// shortened.
        /// </summary>
        [StringLength(201)]
        public string MODIFTXT { get; set; }
    }
}
