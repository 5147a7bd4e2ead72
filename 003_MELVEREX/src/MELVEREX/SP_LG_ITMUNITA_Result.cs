/*
 * A record of an item's unit entry that holds ITEMREF, UNITLINEREF and VARIANTREF links, a
 * barcode, and dimensions and weights, each measure paired with its own integer reference field.
 * Only LOGICALREF is non-nullable, and it defaults to 0.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_LG_ITMUNITA_Result
    {
        public int LOGICALREF { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public Nullable<int> UNITLINEREF { get; set; }
        public Nullable<double> CONVFACT1 { get; set; }
        public Nullable<double> CONVFACT2 { get; set; }
        public Nullable<int> VARIANTREF { get; set; }
        public string UNIT_BARCODE { get; set; }
        /// <summary>
        /// Each measure is independent of its REF partner and of the others, so AREA and VOLUME_
        /// are not computed from WIDTH, LENGTH and HEIGHT.
        /// </summary>
        public Nullable<double> WIDTH { get; set; }
        public Nullable<double> LENGTH { get; set; }
        public Nullable<double> HEIGHT { get; set; }
        public Nullable<double> AREA { get; set; }
        public Nullable<double> VOLUME_ { get; set; }
        public Nullable<double> WEIGHT { get; set; }
        public Nullable<int> WIDTHREF { get; set; }
        public Nullable<int> LENGTHREF { get; set; }
        public Nullable<int> HEIGHTREF { get; set; }
        public Nullable<int> AREAREF { get; set; }
        public Nullable<int> VOLUMEREF { get; set; }
        public Nullable<int> WEIGHTREF { get; set; }
        /// <summary>
        /// The gross values sit beside WEIGHT and VOLUME_, with no enforced relation between them.
        /// </summary>
        public Nullable<double> GROSSVOLUME { get; set; }
        public Nullable<double> GROSSWEIGHT { get; set; }
        public Nullable<int> GROSSVOLREF { get; set; }
        public Nullable<int> GROSSWGHTREF { get; set; }
    }
}
