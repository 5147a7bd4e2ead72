/*
 * A flat, behavior-free record of item fields made of one integer key, many strings and many
 * Nullable value types, so every value-type member except LOGICALREF can hold null. No member
 * computes or validates anything, and each value is stored exactly as assigned.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_LG_ITEMS_Result
    {
        /// <summary>
        /// This is a plain int, so an unset instance reads 0 rather than null, and a zero key
        /// cannot be told apart from a missing one.
        /// </summary>
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        public string STGRPCODE { get; set; }
        public string DESCR { get; set; }
        public Nullable<int> MarkaID { get; set; }
        public string SPECODE { get; set; }
        public string Kategori { get; set; }
        public Nullable<short> TRACKTYPE { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<short> APPROVED { get; set; }
        public string NAME2 { get; set; }
        public string NAME3 { get; set; }
        public Nullable<int> PAYMENTREF { get; set; }
        public Nullable<short> CANCONFIGURE { get; set; }
        /// <summary>
        /// SATIS, GIRIS, CIKIS and KALAN are independent nullable doubles, and no member derives
        /// KALAN from the others, so whoever sets them must keep any relation between them.
        /// </summary>
        public Nullable<double> SATIS { get; set; }
        public Nullable<double> GIRIS { get; set; }
        public Nullable<double> CIKIS { get; set; }
        public Nullable<double> KALAN { get; set; }
        public Nullable<double> VAT { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<int> EXTACCESSFLAGS { get; set; }
        public string SPECODE2 { get; set; }
        public string SPECODE3 { get; set; }
        public string SPECODE4 { get; set; }
        public string SPECODE5 { get; set; }
        public string B2CCODE { get; set; }
        /// <summary>
        /// Held as raw text, and nothing here parses it or checks that it is valid JSON.
        /// </summary>
        public string ITEM_CONTENT_JSON { get; set; }
        public Nullable<int> ADDTAXREF { get; set; }
        /// <summary>
        /// Like ITEM_CONTENT_JSON, this is an unparsed string.
        /// </summary>
        public string VARYANT_MIKTAR_JSON { get; set; }
    }
}
