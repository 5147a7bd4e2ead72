/*
 * Holds one row of pricing data as plain auto-properties with no logic, so nothing is computed or
 * checked on assignment and calls may come in any order. Every member except the key is nullable,
 * and the string limits are checked only during validation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace MELVEREX.Model
{
    public class LG_001_PRCLIST
    {
        /// <summary>
        /// The Key attribute marks this non-nullable integer as the identifier, and a new instance
        /// starts with it at 0.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// CARDREF is a plain nullable integer with no navigation property, so matching it to
        /// another row's key is the caller's work.
        /// </summary>
        public int? CARDREF { get; set; }

        [StringLength(17)]
        public string CLIENTCODE { get; set; }

        [StringLength(11)]
        public string CLSPECODE { get; set; }

        public int? PAYPLANREF { get; set; }

        public double? PRICE { get; set; }

        public int? UOMREF { get; set; }

        public short? INCVAT { get; set; }

        public short? CURRENCY { get; set; }

        public short? PRIORITY { get; set; }

        public short? PTYPE { get; set; }

        public short? MTRLTYPE { get; set; }

        public int? LEADTIME { get; set; }

        /// <summary>
        /// Dates and times are held apart: BEGDATE and ENDDATE are nullable DateTime values, while
        /// BEGTIME and ENDTIME are separate nullable integers. Nothing here combines them or checks
        /// that the begin comes before the end.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public DateTime? ENDDATE { get; set; }

        [StringLength(81)]
        public string CONDITION { get; set; }

        [StringLength(11)]
        public string SHIPTYP { get; set; }

        public short? SPECIALIZED { get; set; }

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

        public short? UNITCONVERT { get; set; }

        public int? EXTACCESSFLAGS { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        [StringLength(25)]
        public string ORGLOGOID { get; set; }

        [StringLength(17)]
        public string TRADINGGRP { get; set; }

        public int? BEGTIME { get; set; }

        public int? ENDTIME { get; set; }

        [StringLength(51)]
        public string DEFINITION_ { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(17)]
        public string GRPCODE { get; set; }

        public short? ORDERNR { get; set; }

        /// <summary>
        /// GENIUSPAYTYPE allows at most 3 characters, the shortest limit in this class, so a
        /// four-character value fails validation.
        /// </summary>
        [StringLength(3)]
        public string GENIUSPAYTYPE { get; set; }

        public int? GENIUSSHPNR { get; set; }

        /// <summary>
        /// PRCALTERTYP1 to PRCALTERTYP3 each pair with the double PRCALTERLMT of the same number.
        /// Each half of a pair is nullable on its own, so a type may be set with no limit, or a
        /// limit with no type.
        /// </summary>
        public short? PRCALTERTYP1 { get; set; }

        public double? PRCALTERLMT1 { get; set; }

        public short? PRCALTERTYP2 { get; set; }

        public double? PRCALTERLMT2 { get; set; }

        public short? PRCALTERTYP3 { get; set; }

        public double? PRCALTERLMT3 { get; set; }

        public short? ACTIVE { get; set; }

        public int? PURCHCONTREF { get; set; }

        public short? BRANCH { get; set; }

        public double? COSTVAL { get; set; }

        [StringLength(17)]
        public string CLTRADINGGRP { get; set; }

        [StringLength(11)]
        public string CLCYPHCODE { get; set; }

        /// <summary>
        /// CLSPECODE2 to CLSPECODE5 continue after the unnumbered CLSPECODE, and each is limited to
        /// 11 characters when validated.
        /// </summary>
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }

        [StringLength(11)]
        public string CLSPECODE3 { get; set; }

        [StringLength(11)]
        public string CLSPECODE4 { get; set; }

        [StringLength(11)]
        public string CLSPECODE5 { get; set; }

        [StringLength(51)]
        public string GLOBALID { get; set; }

        [StringLength(51)]
        public string VARIANTCODE { get; set; }

        public int? WFLOWCRDREF { get; set; }
	}
}
