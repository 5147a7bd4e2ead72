/*
 * A record pairing an item with one warehouse amount, a barcode and unit conversion values. Every
 * value-type member is Nullable, including LOGICALREF, so an unset instance has all members null.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_LG_ITEMS_WAREHOUSE_Result
    {
        public Nullable<int> LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
        public Nullable<int> WAREHOUSE_NUMBER { get; set; }
        public Nullable<double> AMOUNT { get; set; }
        public string WAREHOUSE_NAME { get; set; }
        public Nullable<double> OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
        public string BARCODE { get; set; }
        /// <summary>
        /// CONVFACT1 and CONVFACT2 are stored separately, and no conversion or amount is computed
        /// from them here.
        /// </summary>
        public Nullable<double> CONVFACT1 { get; set; }
        public Nullable<double> CONVFACT2 { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public string UNITSETLINE_NAME { get; set; }
        public string UNITSETLINE_CODE { get; set; }
        public Nullable<int> UNITSETREF { get; set; }
    }
}
