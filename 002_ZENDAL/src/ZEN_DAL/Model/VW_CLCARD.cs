/*
 * Holds one card row under an int LOGICALREF, with no behaviour. ACTIVE and CARDTYPE are nullable
 * shorts, and every other member is a string.
 */
using System;

namespace ZEN_DAL.Model
{
    public class VW_CLCARD
    {
        public int LOGICALREF { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// DEFINITION_ keeps its trailing underscore, so code that binds by property name must use
        /// it as written.
        /// </summary>
        public string DEFINITION_ { get; set; }
        public string SPECODE { get; set; }
        public string CYPHCODE { get; set; }
        public string ADDR { get; set; }
        public string COUNTRY { get; set; }
        public string TELNRS1 { get; set; }
        public string TELNRS2 { get; set; }
        public string FAXNR { get; set; }
        public string VKN { get; set; }
        public string TAXOFFICE { get; set; }
        public string INCHARGE { get; set; }
        /// <summary>
        /// The members run SPECODE, then SPECODE2 to SPECODE5. There is no SPECODE1.
        /// </summary>
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        /// <summary>
        /// EMAILADDR, EMAILADDR2 and EMAILADDR3 are independent strings, and nothing here checks
        /// their format.
        /// </summary>
        public string EMAILADDR { get; set; }
        public string EMAILADDR2 { get; set; }
        public string EMAILADDR3 { get; set; }
    }
}
