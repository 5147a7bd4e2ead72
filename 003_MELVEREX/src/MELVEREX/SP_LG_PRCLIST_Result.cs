/*
 * A record of one price entry: card and client links, a price with currency, VAT and priority
 * flags, a validity range and several codes. Every value-type member except LOGICALREF is
 * Nullable, so absent data stays null instead of becoming 0 or a default date.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_LG_PRCLIST_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> CARDREF { get; set; }
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public Nullable<int> PAYPLANREF { get; set; }
        public Nullable<double> PRICE { get; set; }
        public Nullable<int> UOMREF { get; set; }
        /// <summary>
        /// This is a short rather than a bool, so any numeric value can be stored, and no mapping
        /// to true or false is defined here.
        /// </summary>
        public Nullable<short> INCVAT { get; set; }
        public Nullable<short> CURRENCY { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        public Nullable<short> PTYPE { get; set; }
        public Nullable<short> MTRLTYPE { get; set; }
        /// <summary>
        /// BEGDATE and ENDDATE are independent, so either may be null and nothing checks that
        /// BEGDATE comes first.
        /// </summary>
        public Nullable<System.DateTime> BEGDATE { get; set; }
        public Nullable<System.DateTime> ENDDATE { get; set; }
        public string SHIPTYP { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<short> UNITCONVERT { get; set; }
        public string DEFINITION_ { get; set; }
        public string CODE { get; set; }
        public string GRPCODE { get; set; }
        public Nullable<short> ORDERNR { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public string CONDITION { get; set; }
        public string CYPHCODE { get; set; }
        public string VARIANTCODE { get; set; }
        /// <summary>
        /// PRICE_TRY is a separate field and is not derived from PRICE or CURRENCY within this
        /// class.
        /// </summary>
        public Nullable<double> PRICE_TRY { get; set; }
    }
}
