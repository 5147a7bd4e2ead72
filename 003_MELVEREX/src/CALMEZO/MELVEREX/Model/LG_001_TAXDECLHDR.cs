/*
 * Holds one header row as a plain class: an int key, type and period fields, a BEGDT and ENDDT
 * pair, six groups of contact and identity strings with the prefixes PAYERINF_, AGENTINF_,
 * PERINF_, PREPINF_, SENDINF_ and YMMINF_, created and modified stamps, and mail, status and text
 * columns. Each of the six groups repeats the same nine fields with the same limits, but nothing
 * shares those limits, so changing one group leaves the other five as they were. It has no
 * methods; every value is set and checked by the code that uses it.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_TAXDECLHDR
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TYP, PERIODTYP, PERIOD, MONTH_ and YEAR_ are nullable shorts with no range set here, so
        /// a MONTH_ of 0 or 13 is accepted by this class.
        /// </summary>
        public Nullable<short> TYP { get; set; }
        [StringLength(9)]
        public string TAXDECLNO { get; set; }
        [StringLength(7)]
        public string TAXOFFCODE { get; set; }
        public Nullable<short> PERIODTYP { get; set; }
        public Nullable<short> PERIOD { get; set; }
        public Nullable<short> MONTH_ { get; set; }
        public Nullable<short> YEAR_ { get; set; }
        /// <summary>
        /// BEGDT and ENDDT are stored separately from MONTH_ and YEAR_; nothing here keeps them in
        /// agreement.
        /// </summary>
        public Nullable<System.DateTime> BEGDT { get; set; }
        public Nullable<System.DateTime> ENDDT { get; set; }
        /// <summary>
        /// In every group the limits are TAXIDNR 12, NAME and SURNAME 31, EMAILADD 61, CITYTELCD 4,
        /// TELNR 11, IDENNR 12, TRDREGISNR 16 and BAGKURNR 11; the number fields are strings, so
        /// leading zeros survive and no digits-only check is made.
        /// </summary>
        [StringLength(12)]
        public string PAYERINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string PAYERINF_NAME { get; set; }
        [StringLength(31)]
        public string PAYERINF_SURNAME { get; set; }
        /// <summary>
        /// EMAILADD has only a length limit; StringLength does not check the address format.
        /// </summary>
        [StringLength(61)]
        public string PAYERINF_EMAILADD { get; set; }
        /// <summary>
        /// CITYTELCD (at most 4 characters) and TELNR (at most 11) are separate strings; nothing
        /// here joins or validates them.
        /// </summary>
        [StringLength(4)]
        public string PAYERINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string PAYERINF_TELNR { get; set; }
        [StringLength(12)]
        public string PAYERINF_IDENNR { get; set; }
        [StringLength(16)]
        public string PAYERINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string PAYERINF_BAGKURNR { get; set; }
        [StringLength(12)]
        public string AGENTINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string AGENTINF_NAME { get; set; }
        [StringLength(31)]
        public string AGENTINF_SURNAME { get; set; }
        [StringLength(61)]
        public string AGENTINF_EMAILADD { get; set; }
        [StringLength(4)]
        public string AGENTINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string AGENTINF_TELNR { get; set; }
        [StringLength(12)]
        public string AGENTINF_IDENNR { get; set; }
        [StringLength(16)]
        public string AGENTINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string AGENTINF_BAGKURNR { get; set; }
        [StringLength(12)]
        public string PERINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string PERINF_NAME { get; set; }
        [StringLength(31)]
        public string PERINF_SURNAME { get; set; }
        [StringLength(61)]
        public string PERINF_EMAILADD { get; set; }
        [StringLength(4)]
        public string PERINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string PERINF_TELNR { get; set; }
        [StringLength(12)]
        public string PERINF_IDENNR { get; set; }
        [StringLength(16)]
        public string PERINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string PERINF_BAGKURNR { get; set; }
        [StringLength(12)]
        public string PREPINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string PREPINF_NAME { get; set; }
        [StringLength(31)]
        public string PREPINF_SURNAME { get; set; }
        [StringLength(61)]
        public string PREPINF_EMAILADD { get; set; }
        [StringLength(4)]
        public string PREPINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string PREPINF_TELNR { get; set; }
        [StringLength(12)]
        public string PREPINF_IDENNR { get; set; }
        [StringLength(16)]
        public string PREPINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string PREPINF_BAGKURNR { get; set; }
        [StringLength(12)]
        public string SENDINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string SENDINF_NAME { get; set; }
        [StringLength(31)]
        public string SENDINF_SURNAME { get; set; }
        [StringLength(61)]
        public string SENDINF_EMAILADD { get; set; }
        [StringLength(4)]
        public string SENDINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string SENDINF_TELNR { get; set; }
        [StringLength(12)]
        public string SENDINF_IDENNR { get; set; }
        [StringLength(16)]
        public string SENDINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string SENDINF_BAGKURNR { get; set; }
        [StringLength(12)]
        public string YMMINF_TAXIDNR { get; set; }
        [StringLength(31)]
        public string YMMINF_NAME { get; set; }
        [StringLength(31)]
        public string YMMINF_SURNAME { get; set; }
        [StringLength(61)]
        public string YMMINF_EMAILADD { get; set; }
        [StringLength(4)]
        public string YMMINF_CITYTELCD { get; set; }
        [StringLength(11)]
        public string YMMINF_TELNR { get; set; }
        [StringLength(12)]
        public string YMMINF_IDENNR { get; set; }
        [StringLength(16)]
        public string YMMINF_TRDREGISNR { get; set; }
        [StringLength(11)]
        public string YMMINF_BAGKURNR { get; set; }
        /// <summary>
        /// TAXDECLCHK and TAXDECLID are nullable shorts, so they range from -32768 to 32767, with
        /// no further limit set here.
        /// </summary>
        public Nullable<short> TAXDECLCHK { get; set; }
        public Nullable<short> TAXDECLID { get; set; }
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
        /// <summary>
        /// SITEID here is a nullable int, while the other classes in this namespace use a nullable
        /// short for SITEID, so copying a value to one of them needs an explicit cast, which wraps
        /// values above 32767 in an unchecked context.
        /// </summary>
        public Nullable<int> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        /// <summary>
        /// ORGLOGOID is a string of at most 25 characters, unlike ORGLOGICREF, which is a nullable
        /// int.
        /// </summary>
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        /// <summary>
        /// OTHSERVTOT is a nullable double, so null means no value rather than 0.
        /// </summary>
        public Nullable<double> OTHSERVTOT { get; set; }
        public Nullable<short> WORKERCNT { get; set; }
        [StringLength(201)]
        public string ACTIVITYSUB { get; set; }
        [StringLength(201)]
        public string ACTIVITYSUB2 { get; set; }
        public Nullable<short> PCTRIALTYP { get; set; }
        public Nullable<short> TRANSFERSTATUS { get; set; }
        /// <summary>
        /// BMAILTO, BMAILCC and BMAILBCC each allow up to 251 characters as one string; nothing
        /// here splits or checks their contents.
        /// </summary>
        [StringLength(251)]
        public string BMAILTO { get; set; }
        [StringLength(251)]
        public string BMAILCC { get; set; }
        [StringLength(251)]
        public string BMAILBCC { get; set; }
        public Nullable<short> USERNR { get; set; }
        [StringLength(201)]
        public string TCVRGNO { get; set; }
        /// <summary>
        /// PATSAHDURUM is a nullable short with no range set here.
        /// </summary>
        public Nullable<short> PATSAHDURUM { get; set; }
    }
}
