/*
 * Holds one record's values as a plain mutable class of auto-properties with no behaviour, so any
 * loading, checking or saving happens in code that uses it. Apart from LOGICALREF and the string
 * members, every property is a Nullable value type, so an unset value stays null instead of
 * turning into 0.
 */
using System;

namespace DRANOREL
{
    public class LG_001_BOMASTER
    {
        /// <summary>
        /// LOGICALREF is the only non-nullable value property, so a newly constructed instance
        /// holds 0 here until something assigns it.
        /// </summary>
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Nullable<int> VALIDREVREF { get; set; }
        public Nullable<int> MAINPRODREF { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> DEMONTAJ { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The creation moment is split over a nullable DateTime and separate hour, minute and
        /// second shorts. Code that needs a full timestamp must combine all four, and any one of
        /// them may be null on its own.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        /// <summary>
        /// The modification moment uses the same four-part split, and the same null handling
        /// applies.
        /// </summary>
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> ROUTINGREF { get; set; }
        public Nullable<int> PRODUCTLINEREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public string GUID { get; set; }
        /// <summary>
        /// VARIABLEDEFS1 to VARIABLEDEFS10 are ten independent string slots rather than a
        /// collection, and each may be null.
        /// </summary>
        public string VARIABLEDEFS1 { get; set; }
        public string VARIABLEDEFS2 { get; set; }
        public string VARIABLEDEFS3 { get; set; }
        public string VARIABLEDEFS4 { get; set; }
        public string VARIABLEDEFS5 { get; set; }
        public string VARIABLEDEFS6 { get; set; }
        public string VARIABLEDEFS7 { get; set; }
        public string VARIABLEDEFS8 { get; set; }
        public string VARIABLEDEFS9 { get; set; }
        public string VARIABLEDEFS10 { get; set; }
    }
}
