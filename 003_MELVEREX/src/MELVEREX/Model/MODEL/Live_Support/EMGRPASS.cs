/*
 * Maps a row for Entity Framework pairing an EMPGRPREF and an EMPREF, with PRIORITY and
 * DOMINSHFTGRP shorts, keyed by LOGICALREF.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class LG_001_EMGRPASS
    {
        [Key]
        public int LOGICALREF { get; set; }
        
        /// <summary>
        /// No navigation property or ForeignKey attribute links these ints.
        /// </summary>
        public Nullable<int> EMPGRPREF { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<int> EMPREF { get; set; }
        public Nullable<short> DOMINSHFTGRP { get; set; }
    }
}
