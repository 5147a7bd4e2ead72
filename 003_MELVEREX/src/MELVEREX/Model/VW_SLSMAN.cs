/*
 * An entity keyed by LOGICALREF, holding code and text columns, two groups of audit columns, and
 * nullable short columns for status and organisational numbers. Every column except the key may be
 * null.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class VW_SLSMAN
    {
        /// <summary>
        /// The explicit Key is needed because the name LOGICALREF is not picked up by the ID naming
        /// convention. With no DatabaseGenerated attribute, a single int key is treated by
        /// convention as generated by the database on insert.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string DEFINITION_ { get; set; }

        public short? CARDTYPE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        [StringLength(11)]
        public string POSITION_ { get; set; }

        public short? CAPIBLOCK_CREATEDBY { get; set; }

        /// <summary>
        /// The created audit data is split between this DateTime? and the HOUR, MIN and SEC shorts
        /// that follow, so rebuilding a full moment means combining four values, any of which may
        /// be null. The MODIFIED group below has the same shape.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public short? CAPIBLOCK_CREATEDHOUR { get; set; }

        public short? CAPIBLOCK_CREATEDMIN { get; set; }

        public short? CAPIBLOCK_CREATEDSEC { get; set; }

        public short? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }

        /// <summary>
        /// ACTIVE is short? rather than bool, so the class itself does not limit which numbers it
        /// may hold.
        /// </summary>
        public short? ACTIVE { get; set; }

        public int? SITEID { get; set; }

        public int? ORGLOGICREF { get; set; }

        public short? USERID { get; set; }

        public short? DEPTID { get; set; }

        public short? DIVISID { get; set; }

        public short? FIRMNR { get; set; }

        public short? RECSTATUS { get; set; }

        public short? TYP { get; set; }

        [StringLength(31)]
        public string TELNUMBER { get; set; }
    }
}
