/*
 * Entity Framework entity keyed by LOGICALREF for a row of short firm, status and usage flags,
 * split audit stamps, site and workflow fields, and three short text columns.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class L_WEBPAGE
    {
        [Key]
        public int LOGICALREF { get; set; }

        public short? FIRMNR { get; set; }

        public short? STATUS { get; set; }

        /// <summary>
        /// FINTABUSAGE, COMMUSAGE, REFUSAGE, ITEMUSAGE, ANNUSAGE, CAMPUSAGE and IMAGEINC are
        /// nullable shorts whose codes are not interpreted in this class.
        /// </summary>
        public short? FINTABUSAGE { get; set; }

        public short? COMMUSAGE { get; set; }

        public short? REFUSAGE { get; set; }

        public short? ITEMUSAGE { get; set; }

        public short? ANNUSAGE { get; set; }

        public short? CAMPUSAGE { get; set; }

        public short? IMAGEINC { get; set; }

        /// <summary>
        /// Each audit stamp keeps the day in a DateTime column and the hour, minute and second in
        /// separate shorts. As in L_SMS, the created-day property is named CAPIBLOCK_CREADEDDATE.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }

        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public short? CAPIBLOCK_CREATEDHOUR { get; set; }

        public short? CAPIBLOCK_CREATEDMIN { get; set; }

        public short? CAPIBLOCK_CREATEDSEC { get; set; }

        public short? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        public int? WFSTATUS { get; set; }

        /// <summary>
        /// SUBDOMAINNAME holds at most 21 characters. A longer value fails EF validation on save
        /// rather than being shortened.
        /// </summary>
        [StringLength(21)]
        public string SUBDOMAINNAME { get; set; }

        [StringLength(51)]
        public string FIRMINFO { get; set; }

        [StringLength(21)]
        public string TAXNR { get; set; }
    }
}
