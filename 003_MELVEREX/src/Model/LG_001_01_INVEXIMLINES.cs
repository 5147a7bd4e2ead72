/*
 * Plain data holder for one line record with no methods. It points at other records through
 * nullable int references such as INVOICEREF and STTRANSREF, and adds capped document-number
 * strings, rates and amounts.
 */
using System;

namespace MELVEREX.Model
{
    public class LG_001_01_INVEXIMLINES
    {
        [System.ComponentModel.DataAnnotations.Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> INVOICEREF { get; set; }
        public Nullable<int> STTRANSREF { get; set; }
        public Nullable<int> DIIBLINEREF { get; set; }
        public Nullable<int> EXIMCREDITREF { get; set; }
        public Nullable<int> PRODCLREF { get; set; }
        public Nullable<int> CUSTOMREF { get; set; }
        /// <summary>
        /// CUSTDOCNO, PRESTATDOCNO and FZONEOUTDOCNO each allow up to 25 characters. Null passes
        /// validation because none of them is marked Required.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string CUSTDOCNO { get; set; }
        public Nullable<System.DateTime> CUSTDOCDATE { get; set; }
        public Nullable<double> EXIMCREPAR { get; set; }
        public Nullable<double> DIIBPAR { get; set; }
        public Nullable<short> COUNTRYTYPE { get; set; }
        public Nullable<int> COUNTRYREF { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string PRESTATDOCNO { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(25)]
        public string FZONEOUTDOCNO { get; set; }
        public Nullable<int> ORIGINCNTRREF { get; set; }
        public Nullable<double> CIFTOTAL { get; set; }
        public Nullable<int> TMPALINEREF { get; set; }
        public Nullable<double> TMPAPAR { get; set; }
        public Nullable<int> TMPAREF { get; set; }
        public Nullable<double> LINEFREIGHT { get; set; }
        public Nullable<double> LINEINSURANCE { get; set; }
        /// <summary>
        /// TAXRATE1 to TAXRATE5 are five independent nullable doubles that no code here sums or
        /// bounds. A null rate and 0 remain distinct, though GetValueOrDefault() turns null into 0.
        /// </summary>
        public Nullable<double> TAXRATE1 { get; set; }
        public Nullable<double> TAXRATE2 { get; set; }
        public Nullable<double> TAXRATE3 { get; set; }
        public Nullable<double> TAXRATE4 { get; set; }
        public Nullable<double> TAXRATE5 { get; set; }
    }
}
