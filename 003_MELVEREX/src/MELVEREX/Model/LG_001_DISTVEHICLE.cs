/*
 * Maps a table of vehicles to an EF6 entity. Each row holds a code, a definition, PLAQUE, measured
 * dimensions, a SCORE, pricing values, five ITMSPECODE strings and creation and modification
 * stamps. The class performs no calculation, so values such as AREA and VOLUME_ are stored exactly
 * as given.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MELVEREX.Model
{
    public class LG_001_DISTVEHICLE
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string DEFINITION { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        [StringLength(13)]
        public string PLAQUE { get; set; }

        /// <summary>
        /// Each measure double has its own int *REF column, for example WIDTH with WIDTHREF. AREA
        /// is not computed from the others: setting WIDTH to 2 and LENGTH to 5 leaves AREA at
        /// whatever was stored, not 10.
        /// </summary>
        public double? WIDTH { get; set; }

        public double? LENGTH { get; set; }

        public double? HEIGHT { get; set; }

        public double? AREA { get; set; }

        public double? VOLUME_ { get; set; }

        public double? WEIGHT { get; set; }

        public int? WIDTHREF { get; set; }

        public int? LENGTHREF { get; set; }

        public int? HEIGHTREF { get; set; }

        public int? AREAREF { get; set; }

        public int? VOLUMEREF { get; set; }

        public int? WEIGHTREF { get; set; }

        public double? SCORE { get; set; }

        /// <summary>
        /// USER1 and USER2 are free strings capped at 51 characters, so a 52-character value fails
        /// validation on save.
        /// </summary>
        [StringLength(51)]
        public string USER1 { get; set; }

        [StringLength(51)]
        public string USER2 { get; set; }

        public short? ACTIVE { get; set; }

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

        public short? TEXTINC { get; set; }

        public int? WFSTATUS { get; set; }

        /// <summary>
        /// UNITCOST, WAITINGPRICE, FIXEDPRICE and MINIMALPRICE are doubles with no rule between
        /// them; nothing here keeps MINIMALPRICE at or below the others.
        /// </summary>
        public double? UNITCOST { get; set; }

        [StringLength(11)]
        public string UNITCOSTCODE { get; set; }

        public double? WAITINGPRICE { get; set; }

        public double? FIXEDPRICE { get; set; }

        public double? MINIMALPRICE { get; set; }

        /// <summary>
        /// ITMSPECODE through ITMSPECODE5 are five separate 11-character properties, not a
        /// collection, so code that loops over them must read each one by name.
        /// </summary>
        [StringLength(11)]
        public string ITMSPECODE { get; set; }

        [StringLength(11)]
        public string ITMSPECODE2 { get; set; }

        [StringLength(11)]
        public string ITMSPECODE3 { get; set; }

        [StringLength(11)]
        public string ITMSPECODE4 { get; set; }

        [StringLength(11)]
        public string ITMSPECODE5 { get; set; }
    }
}
