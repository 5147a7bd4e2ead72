/*
 * Entity Framework entity with a code, name, an owning user or role, a CONDITION string, date
 * bounds, CAPIBLOCK stamps and six STATUSGRP columns. Its columns are all nullable except the key
 * and nothing enforces relations between them. The stamp columns split each date from its hour,
 * minute and second as in the other entities here.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public partial class LG_001_WORKFLOWCARD
    {
        [Key]
        public int LOGICALREF { get; set; }

        [StringLength(25)]
        public string CODE { get; set; }

        [StringLength(51)]
        public string NAME { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        /// <summary>
        /// WORKPLACE is an int while WFUSERNR is a short and WFROLEREF an int; both owner columns
        /// can be set or null independently.
        /// </summary>
        public int? WORKPLACE { get; set; }

        public short? ACTIONTYPE { get; set; }

        public short? ACTIVE { get; set; }

        public short? PRIORITY { get; set; }

        public short? WFUSERNR { get; set; }

        public int? WFROLEREF { get; set; }

        /// <summary>
        /// CONDITION is free text capped at 251 characters, and this class neither parses nor
        /// checks it.
        /// </summary>
        [StringLength(251)]
        public string CONDITION { get; set; }

        /// <summary>
        /// BEGDATE and ENDDATE are nullable and unordered here, so an ENDDATE before BEGDATE is not
        /// rejected by the entity.
        /// </summary>
        public DateTime? BEGDATE { get; set; }

        public DateTime? ENDDATE { get; set; }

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
        /// NEXTWFREF is a plain int with no navigation property, so following it needs a separate
        /// query by key.
        /// </summary>
        public int? NEXTWFREF { get; set; }

        /// <summary>
        /// STATUSGRPA to STATUSGRPF are six parallel nullable shorts; code that treats them as a
        /// group must name each one.
        /// </summary>
        public short? STATUSGRPA { get; set; }

        public short? STATUSGRPB { get; set; }

        public short? STATUSGRPC { get; set; }

        public short? STATUSGRPD { get; set; }

        public short? STATUSGRPE { get; set; }

        public short? STATUSGRPF { get; set; }
    }
}
