/*
 * Stores two parallel address slots for one nullable CLCARD_ID, each with address text, name,
 * phone and cargo strings and a LAT/LNG pair of nullable doubles, plus three spare SPEC_FIELD
 * strings of up to 250 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLCARD_LOCATION
    {
        public MMX_CLCARD_LOCATION()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CLCARD_ID { get; set; }
        /// <summary>
        /// ADDR and ADDR2 allow up to 1000 characters, four times the 250 allowed for the name,
        /// phone and cargo strings.
        /// </summary>
        [StringLength(1000)]
        public string ADDR { get; set; }
        [StringLength(250)]
        public string ADDR_NAME { get; set; }
        [StringLength(250)]
        public string ADDR_PHONE { get; set; }
        [StringLength(250)]
        public string ADDR_CARGO { get; set; }
        /// <summary>
        /// LAT and LNG are nullable independently, so one may be set without the other; code using
        /// them as a pair should check both.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        /// <summary>
        /// The second slot mirrors the first field for field, each name carrying a 2 suffix.
        /// </summary>
        [StringLength(1000)]
        public string ADDR2 { get; set; }
        [StringLength(250)]
        public string ADDR2_NAME { get; set; }
        [StringLength(250)]
        public string ADDR2_PHONE { get; set; }
        [StringLength(250)]
        public string ADDR2_CARGO { get; set; }
        public Nullable<double> LAT2 { get; set; }
        public Nullable<double> LNG2 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD3 { get; set; }
    }
}
