/*
 * Declares LG_001_01_GUARANTOR as a partial entity keyed by int LOGICALREF that holds text fields
 * with length limits, together with a few nullable numbers. Each string carries a StringLength
 * attribute, and when EF validates on save it rejects any value longer than its limit while
 * letting null and empty strings through. The class checks no content, so any characters within
 * the limit are stored as given.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public partial class LG_001_01_GUARANTOR
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short? FICHETYPE { get; set; }
        /// <summary>
        /// FICHETYPE, FICHEREF and CLIENTREF are plain nullable columns; the model defines no
        /// relation through them.
        /// </summary>
        public int? FICHEREF { get; set; }
        public short? GUARANTORNR { get; set; }

        /// <summary>
        /// GNAMESURNAME, ADDR1 and ADDR2 allow 201 characters each, so a 202-character value fails
        /// validation on save instead of being truncated.
        /// </summary>
        [StringLength(201)]
        public string GNAMESURNAME { get; set; }

        [StringLength(201)]
        public string ADDR1 { get; set; }

        [StringLength(201)]
        public string ADDR2 { get; set; }

        [StringLength(51)]
        public string DISTRICT { get; set; }

        [StringLength(51)]
        public string TOWN { get; set; }

        /// <summary>
        /// CITY and COUNTRY allow only 21 characters, fewer than TOWN and DISTRICT at 51, so text
        /// copied from those fields can fail here.
        /// </summary>
        [StringLength(21)]
        public string CITY { get; set; }

        [StringLength(21)]
        public string COUNTRY { get; set; }

        [StringLength(11)]
        public string POSTCODE { get; set; }

        [StringLength(51)]
        public string TELNRS1 { get; set; }

        [StringLength(51)]
        public string TELNRS2 { get; set; }

        [StringLength(51)]
        public string FAXNR { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICREF { get; set; }
        public int? CLIENTREF { get; set; }

        /// <summary>
        /// TAXNR, TAXOFFICE and TAXOFFCODE are strings, so leading zeros and non-digit characters
        /// are kept exactly as typed, and only their lengths of 16, 31 and 31 are checked.
        /// </summary>
        [StringLength(16)]
        public string TAXNR { get; set; }

        [StringLength(31)]
        public string TAXOFFICE { get; set; }

        [StringLength(31)]
        public string TAXOFFCODE { get; set; }

        /// <summary>
        /// BANKBRANCHS allows 17 characters and BANKACCOUNTS 51, with no format check beyond
        /// length.
        /// </summary>
        [StringLength(17)]
        public string BANKBRANCHS { get; set; }

        [StringLength(51)]
        public string BANKACCOUNTS { get; set; }
    }
}
