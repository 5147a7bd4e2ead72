/*
 * Data-only class keyed by LOGICALREF that pairs nullable TRCODE and TYP codes with the CARDREF,
 * ACCOUNTREF, CENTERREF and PROJECTREF references.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
 
namespace MELVEREX.Model
{
    public class LG_001_CRDACREF
    {
        [System.ComponentModel.DataAnnotations.Key]
        public Int32 LOGICALREF { get; set; }
        public Nullable<Int16> TRCODE { get; set; }
        public Nullable<Int32> CARDREF { get; set; }
        /// <summary>
        /// A nullable Int16 holds -32768 to 32767, so a code outside that range cannot be stored
        /// without an explicit cast.
        /// </summary>
        public Nullable<Int16> TYP { get; set; }
        public Nullable<Int32> ACCOUNTREF { get; set; }
        public Nullable<Int32> CENTERREF { get; set; }
        public Nullable<Int16> SITEID { get; set; }
        public Nullable<Int16> RECSTATUS { get; set; }
        public Nullable<Int32> ORGLOGICREF { get; set; }
        public Nullable<Int32> PROJECTREF { get; set; }
    }
}
