/*
 * Maps a wide coded row for Entity Framework with bounded text, level and control flags, many
 * plain int references, fixed three-character code slots, currency settings and audit columns,
 * keyed by LOGICALREF.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EMUHACC
    {
        [Key]
        public int LOGICALREF { get; set; }
        
        public Nullable<short> ACTIVE { get; set; }
        /// <summary>
        /// CODE allows 101 characters, far wider than the 17 or 25 used by the other coded entities
        /// here.
        /// </summary>
        [StringLength(101)]
        public string CODE { get; set; }
        [StringLength(51)]
        public string DEFINITION_ { get; set; }
        [StringLength(41)]
        public string EXTNAME { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(5)]
        public string UNITS { get; set; }
        /// <summary>
        /// Reference columns such as ADDINFOPTR, CENTERREF and CURRDIFREF are plain nullable ints
        /// with no navigation properties, and the model treats null and 0 as different values.
        /// </summary>
        public Nullable<int> ADDINFOPTR { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> CURRDIFREF { get; set; }
        /// <summary>
        /// SUBACCOUNTS and LEVEL_ are nullable shorts, and no collection property here reaches the
        /// LG_001_EMUHACCSUBACCASGN rows.
        /// </summary>
        public Nullable<short> SUBACCOUNTS { get; set; }
        public Nullable<short> LEVEL_ { get; set; }
        public Nullable<short> GROUPCODE { get; set; }
        /// <summary>
        /// The CTRL fields are shorts, so code tests them as numbers and must handle null
        /// separately from 0.
        /// </summary>
        public Nullable<short> ACCTYPE { get; set; }
        public Nullable<short> QUANCTRL { get; set; }
        public Nullable<short> CENTERCTRL { get; set; }
        public Nullable<int> EXTENREF { get; set; }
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
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICALREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<short> POSTINGONLY { get; set; }
        public Nullable<int> CATEGORY { get; set; }
        [StringLength(51)]
        public string FTFLAGS { get; set; }
        public Nullable<short> MONETARY { get; set; }
        public Nullable<short> PROJECTCTRL { get; set; }
        public Nullable<short> NOTINFLATED { get; set; }
        public Nullable<int> CURRDIFFDEBTREF { get; set; }
        public Nullable<int> INFDIFFACCREF { get; set; }
        /// <summary>
        /// ISANBDGTLINE and the budget references below it have no link to one another in this
        /// class, so setting one neither clears nor fills the others.
        /// </summary>
        public Nullable<short> ISANBDGTLINE { get; set; }
        public Nullable<int> BDGTACCREF { get; set; }
        public Nullable<int> BDREFLACCREF { get; set; }
        public Nullable<int> BDGTPAYAREF { get; set; }
        public Nullable<int> BDPAYREFLAREF { get; set; }
        public Nullable<short> CRBDGTACCLN { get; set; }
        public Nullable<short> CRBDGTPAYALN { get; set; }
        /// <summary>
        /// Thirteen three-character slots follow: CORPCODE1 to 4, FUNCCODE1 to 4, FINCODE and
        /// ECOCODE1 to 4. A four-character value fails validation, and code that fills them in a
        /// loop must name each property.
        /// </summary>
        [StringLength(3)]
        public string CORPCODE1 { get; set; }
        [StringLength(3)]
        public string CORPCODE2 { get; set; }
        [StringLength(3)]
        public string CORPCODE3 { get; set; }
        [StringLength(3)]
        public string CORPCODE4 { get; set; }
        [StringLength(3)]
        public string FUNCCODE1 { get; set; }
        [StringLength(3)]
        public string FUNCCODE2 { get; set; }
        [StringLength(3)]
        public string FUNCCODE3 { get; set; }
        [StringLength(3)]
        public string FUNCCODE4 { get; set; }
        [StringLength(3)]
        public string FINCODE { get; set; }
        [StringLength(3)]
        public string ECOCODE1 { get; set; }
        [StringLength(3)]
        public string ECOCODE2 { get; set; }
        [StringLength(3)]
        public string ECOCODE3 { get; set; }
        [StringLength(3)]
        public string ECOCODE4 { get; set; }
        public Nullable<int> VATREFLAREF { get; set; }
        public Nullable<int> VATREFLOTHAREF { get; set; }
        public Nullable<short> CCURRENCY { get; set; }
        public Nullable<short> CURRATETYPE { get; set; }
        public Nullable<short> FIXEDCURRTYPE { get; set; }
        /// <summary>
        /// CLDEF allows 201 characters, the widest string in this class.
        /// </summary>
        [StringLength(201)]
        public string CLDEF { get; set; }
        /// <summary>
        /// TAXNR allows 12 characters here against 21 in LG_001_EBOOKINFO, so copying a
        /// 13-character value across fails validation on SaveChanges.
        /// </summary>
        [StringLength(12)]
        public string TAXNR { get; set; }
        public Nullable<short> FORTAXDECL { get; set; }
        public Nullable<short> VATACC { get; set; }
        public Nullable<int> GRPTRANSACCREF { get; set; }
    }
}
