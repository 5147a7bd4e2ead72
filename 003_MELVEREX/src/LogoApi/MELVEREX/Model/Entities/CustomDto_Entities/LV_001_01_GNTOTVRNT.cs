/*
 * Holds the same stock-total columns as LV_001_01_GNTOTST, but with a two-part primary key of
 * LOGICALREF and VIRTUALINVEN. VARIANTREF is an ordinary nullable column here and plays no part in
 * identity, so two rows that differ only in VARIANTREF share a key. The key values are not
 * generated by the database and must be set by the caller. Every other member is nullable, so
 * absent values come through as null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace MELVEREX.Model
{
    public class LV_001_01_GNTOTVRNT
    {
        /// <summary>
        /// This is the first of two key parts. Following Column orders 0 and 1, a lookup by key
        /// takes LOGICALREF and then VIRTUALINVEN.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int32 LOGICALREF { get; set; }
        public Nullable<int> STOCKREF { get; set; }
        public Nullable<int> INVENNO { get; set; }
        /// <summary>
        /// Each quantity is double?, so a null operand in an expression such as PLNPRODIN -
        /// PLNPRODOUT gives null. Apply ?? 0 when a numeric result is needed.
        /// </summary>
        public Nullable<double> PLNPRODIN { get; set; }
        public Nullable<double> PLNPRODOUT { get; set; }
        public Nullable<double> PLNOTHERIN { get; set; }
        public Nullable<double> PLNOTHEROUT { get; set; }
        public Nullable<double> PLNWHOUSEIN { get; set; }
        public Nullable<double> PLNWHOUSEOUT { get; set; }
        public Nullable<double> TEMPIN { get; set; }
        public Nullable<double> TEMPOUT { get; set; }
        public Nullable<double> RESERVED { get; set; }
        public Nullable<double> ACTPORDER { get; set; }
        public Nullable<double> RECEIVED { get; set; }
        public Nullable<double> ACTPRODIN { get; set; }
        public Nullable<double> ACTOTHERIN { get; set; }
        public Nullable<double> ACTSORDER { get; set; }
        public Nullable<double> SHIPPED { get; set; }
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
        public Nullable<System.DateTime> LASTTRDATE { get; set; }
        public Nullable<double> ONHAND { get; set; }
        public Nullable<double> ACTWHOUSEIN { get; set; }
        public Nullable<double> ACTWHOUSEOUT { get; set; }
        public Nullable<double> COUNTADD { get; set; }
        public Nullable<double> COUNTDEC { get; set; }
        public Nullable<double> DISTRESERVED { get; set; }
        public Nullable<double> ONVEHICLE { get; set; }
        /// <summary>
        /// This column is nullable and outside the key, so a null here is allowed and does not
        /// conflict with key uniqueness.
        /// </summary>
        public Nullable<int> VARIANTREF { get; set; }
        public Nullable<double> PLNRSRVPRODIN { get; set; }
        public Nullable<double> PLNRSRVPRODOUT { get; set; }
        public Nullable<double> PLNRSRVWHOUSEIN { get; set; }
        public Nullable<double> PLNRSRVWHOUSEOUT { get; set; }
        /// <summary>
        /// This is the second key part, a 16-bit value in the range -32768 to 32767.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)] 
        public Int16 VIRTUALINVEN { get; set; }
    }
}
