/*
 * Holds one row with integer references (CLCARD_ID, CREATOR_SLSMAN_ID, INC_SLSMAN_ID, CITY_ID,
 * TOWN_ID), a decimal TOTAL, length-limited contact strings, a LAT/LNG pair and reference and
 * status codes. Every field except ID is either nullable or a string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLCARD_VISITOR
    {

        public MMX_CLCARD_VISITOR()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CLCARD_ID { get; set; }
        public Nullable<int> TYPE { get; set; }
        /// <summary>
        /// TOTAL is decimal, unlike the double coordinates, so amounts keep exact base-10 digits
        /// without binary rounding.
        /// </summary>
        public Nullable<decimal> TOTAL { get; set; }
        public Nullable<int> TRCODE { get; set; }
        public Nullable<int> TEMP_ID { get; set; }
        public Nullable<System.DateTime> OP_DATE { get; set; }
        public Nullable<int> CREATOR_SLSMAN_ID { get; set; }
        public Nullable<int> INC_SLSMAN_ID { get; set; }
        [StringLength(150)]
        public string CLCARD_DEFINITION { get; set; }
        [StringLength(500)]
        public string CLCARD_ADDRESS { get; set; }
        [StringLength(50)]
        public string CLCARD_TEL { get; set; }
        [StringLength(50)]
        public string CLCARD_GSM { get; set; }
        [StringLength(150)]
        public string CLCARD_EMAIL { get; set; }
        [StringLength(50)]
        public string CLCARD_INCHARGE { get; set; }
        public Nullable<int> CITY_ID { get; set; }
        public Nullable<int> TOWN_ID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        /// <summary>
        /// DESCR and SPEC_FIELD2 carry no StringLength, so no annotation limits their length, while
        /// SPEC_FIELD1 and SPEC_FIELD3 are capped at 50.
        /// </summary>
        public string DESCR { get; set; }
        /// <summary>
        /// REFERENCE_SOURCE_REF is an int, while REFERENCE_TYPE and STATUS are short, so values
        /// above 32767 fit only in the former.
        /// </summary>
        public Nullable<int> REFERENCE_SOURCE_REF { get; set; }
        public Nullable<short> REFERENCE_TYPE { get; set; }
        [StringLength(250)]
        public string REFERENCE_DESCR { get; set; }
        public Nullable<short> STATUS { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD1 { get; set; }
        public string SPEC_FIELD2 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD3 { get; set; }
    }
}
