/*
 * A record describing one column permission for a client or client group, with table and column
 * names plus numeric and percent bounds.
 */
namespace MELVEREX.Entities
{
    using System;
    
    public class SP_MMX_CLIENT_COLUMN_AUTH_Result
    {
        public string COLUMN_NAME { get; set; }
        public string ENT_COLUMN_NAME { get; set; }
        public string COLUMN_NAME_DESCR { get; set; }
        public Nullable<int> CLIENT_GROUP_ID { get; set; }
        public Nullable<int> AUTH_COLUMN_ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        /// <summary>
        /// A nullable byte, so it holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> AUTH_TYPE { get; set; }
        /// <summary>
        /// The minimum and maximum bounds are independent nullable doubles, and nothing keeps a MIN
        /// value at or below its MAX.
        /// </summary>
        public Nullable<double> MAX_LIMIT_OF_NUMBER { get; set; }
        public Nullable<double> MIN_LIMIT_OF_NUMBER { get; set; }
        public Nullable<double> MAX_LIMIT_OF_PERCENT { get; set; }
        public Nullable<double> MIN_LIMIT_OF_PERCENT { get; set; }
        public string ENT_TABLE_NAME { get; set; }
        public string TABLE_NAME { get; set; }
        public string TABLE_NAME_DESCR { get; set; }
    }
}
