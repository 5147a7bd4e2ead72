/*
 * Holds one entry linked by CLCARD_VISITOR_ID, the only non-nullable field besides ID, so it is 0
 * when left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLCARD_VISITOR_DETAIL
    {

        public MMX_CLCARD_VISITOR_DETAIL()
        {

        }
        public int ID { get; set; }
        public int CLCARD_VISITOR_ID { get; set; }
        public Nullable<DateTime> OP_DATE { get; set; }
        public Nullable<DateTime> APP_DATE { get; set; }
        public Nullable<int> SLSMAN_ID { get; set; }
        /// <summary>
        /// DESCRIPTION has no length annotation, while INCHARGE is capped at 250 characters.
        /// </summary>
        public string DESCRIPTION { get; set; }
        [StringLength(250)]
        public string INCHARGE { get; set; }
        public Nullable<short> STATUS { get; set; }
    }
}
