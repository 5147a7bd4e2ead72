/*
 * Describes a row with no LOGICALREF, keyed only by TYP, that adds a CNT count and ONHAND_AVG to
 * the stock quantity columns. TYP is the sole key member and is not database-generated, so rows
 * are told apart by TYP alone, and two rows with equal TYP count as the same entity. INVENNO is a
 * short here rather than an int as in LV_001_01_STINVTOT, so copying it from there needs an
 * explicit cast. The RESERVED, ACTPORDER, RECEIVED, ACTSORDER and SHIPPED columns are absent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_STINVTOT_V1
    {
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<short> INVENNO { get; set; }
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<double> PLNPRODIN { get; set; }
        public Nullable<double> PLNPRODOUT { get; set; }
        public Nullable<double> PLNOTHERIN { get; set; }
        public Nullable<double> PLNOTHEROUT { get; set; }
        public Nullable<double> PLNWHOUSEIN { get; set; }
        public Nullable<double> PLNWHOUSEOUT { get; set; }
        public Nullable<double> TEMPIN { get; set; }
        public Nullable<double> TEMPOUT { get; set; }
        public Nullable<double> ACTPRODIN { get; set; }
        public Nullable<double> ACTOTHERIN { get; set; }
        public Nullable<double> ACTWASTE { get; set; }
        public Nullable<double> ACTOTHEROUT { get; set; }
        public Nullable<double> TRANSFERRED { get; set; }
        public Nullable<double> AVGVALUE { get; set; }
        public Nullable<double> AVGCURRVAL { get; set; }
        public Nullable<double> PURAMNT { get; set; }
        public Nullable<double> PURCASH { get; set; }
        public Nullable<double> PURCURR { get; set; }
        public Nullable<double> SALAMNT { get; set; }
        public Nullable<double> SALCASH { get; set; }
        public Nullable<double> SALCURR { get; set; }
        public Nullable<double> ONHAND { get; set; }
        public Nullable<double> ACTWHOUSEIN { get; set; }
        public Nullable<double> ACTWHOUSEOUT { get; set; }
        public Nullable<double> COUNTADD { get; set; }
        public Nullable<double> COUNTDEC { get; set; }
        public Nullable<double> ONVEHICLE { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<double> PLNRSRVPRODIN { get; set; }
        public Nullable<double> PLNRSRVPRODOUT { get; set; }
        public Nullable<double> PLNRSRVWHOUSEIN { get; set; }
        public Nullable<double> PLNRSRVWHOUSEOUT { get; set; }
        public Nullable<double> ONHAND_AVG { get; set; }
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 TYP { get; set; }
        /// <summary>
        /// CNT is a 64-bit nullable count, so it holds values beyond the int range. Assigning it to
        /// an int needs an explicit cast that can overflow.
        /// </summary>
        public Nullable<Int64> CNT { get; set; }
    }
}
