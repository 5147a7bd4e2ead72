/*
 * Ties an AUTH_COLUMN_ID to a CLIENT_ID and/or CLIENT_GROUP_ID, with a byte AUTH_TYPE and four
 * nullable double limits.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_COLUMN_AUTH
    {
        public MMX_CLIENT_COLUMN_AUTH()
        {

        }
        public int ID { get; set; }
        public Nullable<int> AUTH_COLUMN_ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        public Nullable<int> CLIENT_GROUP_ID { get; set; }
        /// <summary>
        /// AUTH_TYPE is a byte, so it holds only 0 to 255.
        /// </summary>
        public Nullable<byte> AUTH_TYPE { get; set; }
        /// <summary>
        /// The limits are plain doubles with no range attributes, so MIN and MAX are not checked
        /// against each other in this class.
        /// </summary>
        public Nullable<double> MAX_LIMIT_OF_NUMBER { get; set; }
        public Nullable<double> MIN_LIMIT_OF_NUMBER { get; set; }
        public Nullable<double> MAX_LIMIT_OF_PERCENT { get; set; }
        public Nullable<double> MIN_LIMIT_OF_PERCENT { get; set; }
    }
}
