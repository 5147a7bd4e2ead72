/*
 * Holds one row of shipping address data as a flat set of auto-properties with no behaviour of its
 * own. LOGICALREF is the key marked with the Key attribute, CLIENTREF and ORGLOGICREF are nullable
 * integer references, and the rest are address, contact, tax, location and time fields. Length
 * limits live only in the StringLength attributes, so nothing is enforced when a property is set;
 * they take effect only when data-annotation validation or a mapping layer reads them.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public class LG_001_SHIPINFO
    {
        /// <summary>
        /// LOGICALREF is a non-nullable int, so a new instance starts at 0 rather than null; the
        /// Key attribute makes it the identity that lookups and updates match on.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public int? CLIENTREF { get; set; }
        /// <summary>
        /// StringLength checks only the upper bound and accepts null, so a null CODE passes while a
        /// 26-character CODE fails when the object is validated with all properties checked.
        /// </summary>
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(201)]
        public string ADDR1 { get; set; }
        [StringLength(201)]
        public string ADDR2 { get; set; }
        [StringLength(21)]
        public string CITY { get; set; }
        [StringLength(21)]
        public string COUNTRY { get; set; }
        [StringLength(11)]
        public string POSTCODE { get; set; }
        [StringLength(16)]
        public string TELNRS1 { get; set; }
        [StringLength(16)]
        public string TELNRS2 { get; set; }
        [StringLength(16)]
        public string FAXNR { get; set; }
        /// <summary>
        /// The creation and modification stamps are each split across a DateTime? and three short?
        /// values named for hour, minute and second, so reading one moment means combining four
        /// properties, any of which may be null.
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
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        [StringLength(33)]
        public string VATNR { get; set; }
        [StringLength(16)]
        public string TAXNR { get; set; }
        [StringLength(16)]
        public string TAXOFFICE { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(51)]
        public string TOWN { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(51)]
        public string DISTRICT { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        public short? ACTIVE { get; set; }
        public short? TEXTINC { get; set; }
        [StringLength(51)]
        public string EMAILADDR { get; set; }
        [StringLength(21)]
        public string INCHANGE { get; set; }
        [StringLength(9)]
        public string TELCODES1 { get; set; }
        [StringLength(9)]
        public string TELCODES2 { get; set; }
        [StringLength(9)]
        public string FAXCODE { get; set; }
        /// <summary>
        /// LONGITUDE and LATITUTE are strings capped at 41 characters rather than numbers, so a
        /// reader has to parse them and deal with text that does not parse.
        /// </summary>
        [StringLength(41)]
        public string LONGITUDE { get; set; }
        [StringLength(41)]
        public string LATITUTE { get; set; }
        [StringLength(9)]
        public string CITYID { get; set; }
        [StringLength(18)]
        public string TOWNID { get; set; }
        /// <summary>
        /// The begin and end values are int? in three numbered pairs; nothing in the class ties
        /// SHIPBEGTIME1 to SHIPENDTIME1 or checks that an end follows its begin.
        /// </summary>
        public int? SHIPBEGTIME1 { get; set; }
        public int? SHIPBEGTIME2 { get; set; }
        public int? SHIPBEGTIME3 { get; set; }
        public int? SHIPENDTIME1 { get; set; }
        public int? SHIPENDTIME2 { get; set; }
        public int? SHIPENDTIME3 { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE { get; set; }
    }
}
