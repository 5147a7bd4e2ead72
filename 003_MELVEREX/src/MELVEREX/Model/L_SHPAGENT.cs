/*
 * Entity Framework entity keyed by LOGICALREF for a coded, titled party with contact, web, address
 * and tax text. Almost every field is a length-limited string that EF validates on save.
 */
using System.ComponentModel.DataAnnotations;


namespace MELVEREX.Model
{
    public class L_SHPAGENT
    {
        /// <summary>
        /// The blank line does not detach the attribute, so [Key] still applies to LOGICALREF.
        /// </summary>
        [Key]

        public int LOGICALREF { get; set; }

        [StringLength(13)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string TITLE { get; set; }

        [StringLength(41)]
        public string EMAIL { get; set; }

        [StringLength(81)]
        public string WEBADDR { get; set; }

        [StringLength(201)]
        public string TRACKINGFORM { get; set; }

        /// <summary>
        /// Each place name has a paired code column, such as CITY and CITYCODE or COUNTRY and
        /// COUNTRYCODE. The class does not keep a pair consistent, so callers must set both.
        /// </summary>
        [StringLength(51)]
        public string ADDR1 { get; set; }

        [StringLength(51)]
        public string ADDR2 { get; set; }

        [StringLength(41)]
        public string CITY { get; set; }

        [StringLength(13)]
        public string CITYCODE { get; set; }

        [StringLength(41)]
        public string COUNTRY { get; set; }

        [StringLength(13)]
        public string COUNTRYCODE { get; set; }

        [StringLength(51)]
        public string TOWN { get; set; }

        [StringLength(13)]
        public string TOWNCODE { get; set; }

        [StringLength(51)]
        public string DISTRICT { get; set; }

        [StringLength(13)]
        public string DISTRICTCODE { get; set; }

        [StringLength(21)]
        public string POSTCODE { get; set; }

        /// <summary>
        /// Phone and fax numbers are text capped at 16 characters, so spaces and symbols count
        /// toward the limit; a 17-character value fails validation on save.
        /// </summary>
        [StringLength(16)]
        public string TELNRS1 { get; set; }

        [StringLength(16)]
        public string TELNRS2 { get; set; }

        [StringLength(16)]
        public string FAXNR { get; set; }

        [StringLength(21)]
        public string INCHARGE { get; set; }

        /// <summary>
        /// CLANGUAGE and FIRMTYPE are nullable shorts whose codes are not interpreted in this
        /// class.
        /// </summary>
        public short? CLANGUAGE { get; set; }

        public short? FIRMTYPE { get; set; }

        [StringLength(21)]
        public string TAXNR { get; set; }

        [StringLength(21)]
        public string TCNO { get; set; }
    }
}
