/*
 * Stores a CLIENT_ID with a byte LOCATION_TYPE, LAT, LNG, ALT, SPEED and ACCURACY doubles, and an
 * OP_DATE.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_LOCATION
    {
        public MMX_CLIENT_LOCATION()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        public Nullable<byte> LOCATION_TYPE { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<double> ALT { get; set; }
        public Nullable<double> SPEED { get; set; }
        public Nullable<double> ACCURACY { get; set; }
        /// <summary>
        /// ALT_ACCURACY and HEADING are strings of at most 10 and 500 characters, unlike the
        /// numeric ACCURACY, so they need parsing before any arithmetic.
        /// </summary>
        [StringLength(10)]
        public string ALT_ACCURACY { get; set; }
        [StringLength(500)]
        public string HEADING { get; set; }
        public Nullable<System.DateTime> OP_DATE { get; set; }
    }
}
