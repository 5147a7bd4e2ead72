/*
 * Entity Framework entity keyed by LOGICALREF for an SMS record: a start moment, repeat settings,
 * sent and missed counters, firm and user text lists, and audit stamps. Calendar days are stored
 * in DateTime columns, while times of day sit in separate int or short columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class L_SMS
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        /// <summary>
        /// The start is split between BEGDATE for the day and the int BEGTIME, so ordering or
        /// comparing two starts needs both columns. REPDATE and REPTIME follow the same split.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public int? BEGTIME { get; set; }

        public short? STATUS { get; set; }

        public short? USERNR { get; set; }

        [StringLength(251)]
        public string DEFINITION_ { get; set; }

        public short? REPEATTYPE { get; set; }

        public DateTime? REPDATE { get; set; }

        public int? REPTIME { get; set; }

        public short? REPMONTH { get; set; }

        public short? REPDAY36 { get; set; }

        public short? CARDTYPE { get; set; }

        /// <summary>
        /// The counters are nullable shorts, so null means no value rather than zero and the type
        /// caps each count at 32767.
        /// </summary>
        public short? MISSEDSMSCOUNT { get; set; }

        public short? SMSSERVICE { get; set; }

        public short? SENDEDSMSCOUNT { get; set; }

        /// <summary>
        /// SMSFIRMS and SMSUSERS are single text columns of 101 and 251 characters rather than
        /// related rows. Any list kept in them is bounded by those lengths and is not parsed here.
        /// </summary>
        [StringLength(101)]
        public string SMSFIRMS { get; set; }

        [StringLength(25)]
        public string SUPPLIERCODE { get; set; }

        [StringLength(251)]
        public string SMSUSERS { get; set; }

        /// <summary>
        /// Each audit stamp stores the day in a DateTime column and the hour, minute and second in
        /// separate shorts. The created-day property is named CAPIBLOCK_CREADEDDATE, and queries
        /// must use that name.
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

        public short? SMSLOCK { get; set; }

        public short? ISSMS { get; set; }

        public DateTime? LASTSMSDAY { get; set; }

        [StringLength(11)]
        public string GRPCODE { get; set; }
    }
}
