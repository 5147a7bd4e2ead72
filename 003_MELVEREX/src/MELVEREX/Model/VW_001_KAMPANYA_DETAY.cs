/*
 * Maps one detail line keyed by a single non-generated LOGICALREF. The line carries its own
 * condition and formula text together with a flattened copy of the header columns from
 * VW_001_KAMPANYA. The shared columns keep the header's types and lengths, so a header value
 * copied here passes the same StringLength checks. CAMPCARDREF is a plain nullable integer with no
 * foreign key or navigation attribute, so linking lines to a header is done in queries.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_KAMPANYA_DETAY
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CAMPCARDREF is nullable, so a line can exist without a reference value; nothing here
        /// checks that it matches an existing row.
        /// </summary>
        public Nullable<int> CAMPCARDREF { get; set; }
        /// <summary>
        /// LINENR, LINETYPE and APPLYTYPE are plain shorts with no range limits declared.
        /// </summary>
        public Nullable<short> LINENR { get; set; }
        public Nullable<short> LINETYPE { get; set; }
        public Nullable<short> APPLYTYPE { get; set; }
        [StringLength(25)]
        public string CONDITEMCODE { get; set; }
        /// <summary>
        /// CONDITION and FORMULA are kept as text of up to 251 characters; this class neither
        /// parses nor evaluates them.
        /// </summary>
        [StringLength(251)]
        public string CONDITION { get; set; }
        [StringLength(251)]
        public string FORMULA { get; set; }
        /// <summary>
        /// ITEMREF, USREF and UOMREF are loose integer references; nothing in these models resolves
        /// them against VW_001_ITEMS.
        /// </summary>
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> USREF { get; set; }
        public Nullable<int> UOMREF { get; set; }
        public Nullable<short> PROMISCLASS { get; set; }
        [StringLength(31)]
        public string LINEEXP { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        /// <summary>
        /// From ACTIVE onward the properties follow alphabetical order rather than the header's
        /// order. Mapping binds columns by property name, so this order does not affect reading.
        /// </summary>
        public Nullable<short> ACTIVE { get; set; }
        public Nullable<DateTime> BEGDATE { get; set; }
        public Nullable<short> CARDTYPE { get; set; }
        [StringLength(13)]
        public string CITYCODE { get; set; }
        public Nullable<short> CLAPPLYCOUNT { get; set; }
        [StringLength(11)]
        public string CLCYPHCODE { get; set; }
        [StringLength(17)]
        public string CLIENTCODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE { get; set; }
        [StringLength(11)]
        public string CLSPECODE2 { get; set; }
        [StringLength(11)]
        public string CLSPECODE3 { get; set; }
        [StringLength(11)]
        public string CLSPECODE4 { get; set; }
        [StringLength(11)]
        public string CLSPECODE5 { get; set; }
        [StringLength(25)]
        public string CODE { get; set; }
        [StringLength(13)]
        public string COUNTRYCODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        [StringLength(13)]
        public string DISTRICTCODE { get; set; }
        [StringLength(11)]
        public string DOCCYPHCODE { get; set; }
        [StringLength(33)]
        public string DOCDOCODE { get; set; }
        [StringLength(11)]
        public string DOCSPECODE { get; set; }
        public Nullable<short> DONTFIXLINES { get; set; }
        /// <summary>
        /// ENDDATE sits apart from BEGDATE because of the alphabetical ordering; as in the header,
        /// no rule relates the two dates.
        /// </summary>
        public Nullable<DateTime> ENDDATE { get; set; }
        [StringLength(51)]
        public string NAME { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        [StringLength(17)]
        public string PAYPLANCODE { get; set; }
        [StringLength(11)]
        public string PPGROUPCODE { get; set; }
        public Nullable<short> PRIORITY { get; set; }
        [StringLength(11)]
        public string PRIORITYGRP { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        [StringLength(13)]
        public string TOWNCODE { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS1 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS2 { get; set; }
        /// <summary>
        /// The same sorting places VARIABLEDEFS21 to 25 between VARIABLEDEFS2 and VARIABLEDEFS3;
        /// each still allows 251 characters.
        /// </summary>
        [StringLength(251)]
        public string VARIABLEDEFS21 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS22 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS23 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS24 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS25 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS3 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS4 { get; set; }
        [StringLength(251)]
        public string VARIABLEDEFS5 { get; set; }
        /// <summary>
        /// The header's CAPIBLOCK stamps, SITEID and GUID have no counterpart here, so a detail row
        /// alone cannot supply them.
        /// </summary>
        public Nullable<int> WFSTATUS { get; set; }
    }
}
