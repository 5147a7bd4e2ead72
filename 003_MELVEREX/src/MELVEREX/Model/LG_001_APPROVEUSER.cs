/*
 * Holds one keyed row that pairs a record reference and a record type with a user number and
 * status, as plain nullable properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace MELVEREX.Model
{
    public class LG_001_APPROVEUSER
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// No attribute here ties RECORDREF to any table.
        /// </summary>
        public Nullable<int> RECORDREF { get; set; }
        public Nullable<short> RECORDTYPE { get; set; }
        public Nullable<short> USERNR { get; set; }
        public Nullable<short> STATUS { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
    }
}
