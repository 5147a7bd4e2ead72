/*
 * Maps a wide row with a single caller-supplied key, address and contact text, tax and location
 * codes, CAPIBLOCK_ date and time-part columns and begin/end integers, ending with CARI_CODE and
 * CARI_UNVAN. CLIENTREF and ORGLOGICREF are plain nullable ints, and no navigation property ties
 * this class to another entity. Each [StringLength] sets the longest value EF6 validation accepts
 * on save, so longer input makes SaveChanges fail rather than being cut.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class VW_001_SHIPINFO
    {
        /// <summary>
        /// LOGICALREF is the only key and must be set by the caller on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public Nullable<int> CLIENTREF { get; set; }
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
        /// The created moment is split across CAPIBLOCK_CREADEDDATE and three shorts for hour,
        /// minute and second. A full timestamp needs all four; for example, day D with 14, 5 and 9
        /// gives D 14:05:09, and any null part leaves it incomplete.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        /// <summary>
        /// The modified moment is split the same way as the created one.
        /// </summary>
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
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
        /// <summary>
        /// ACTIVE, TEXTINC and DEFAULTFLG are nullable shorts, not bools, so checks compare numbers
        /// and must also handle null.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> TEXTINC { get; set; }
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
        /// LONGITUDE and LATITUTE are strings, not numbers. double.Parse without an explicit
        /// culture uses the current culture's separators, so "41.5" can fail or be misread where
        /// the decimal separator is a comma.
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
        /// The three begin and three end integers are separate nullable columns. The class neither
        /// pairs them nor checks that a begin comes before an end.
        /// </summary>
        public Nullable<int> SHIPBEGTIME1 { get; set; }
        public Nullable<int> SHIPBEGTIME2 { get; set; }
        public Nullable<int> SHIPBEGTIME3 { get; set; }
        public Nullable<int> SHIPENDTIME1 { get; set; }
        public Nullable<int> SHIPENDTIME2 { get; set; }
        public Nullable<int> SHIPENDTIME3 { get; set; }
        [StringLength(101)]
        public string POSTLABELCODE { get; set; }
        [StringLength(101)]
        public string SENDERLABELCODE { get; set; }
        [StringLength(201)]
        public string TITLE { get; set; }
        public Nullable<short> DEFAULTFLG { get; set; }
        /// <summary>
        /// CARI_CODE and CARI_UNVAN are plain strings with lengths 17 and 201 and carry no relation
        /// attribute.
        /// </summary>
        [StringLength(17)]
        public string CARI_CODE { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
    }
}
