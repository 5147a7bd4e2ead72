/*
 * A partial class that pairs nullable MEDYA_ID and BOLGE_ID values under an int ID.
 */
using System;

namespace ZEN_DAL.Model
{
    public partial class TBL_MEDYA_BOLGE
    {
        public int ID { get; set; }
        public Nullable<int> MEDYA_ID { get; set; }
        public Nullable<int> BOLGE_ID { get; set; }
    }
}
