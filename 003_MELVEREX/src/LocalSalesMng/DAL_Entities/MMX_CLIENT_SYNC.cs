/*
 * Records a SOURCE_REF per CLIENT_ID and SYNC_TYPE_ID, with IS_DB_SYNC and IS_DELETED flags that
 * are both nullable, so null is a third state.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLIENT_SYNC
    {
        public MMX_CLIENT_SYNC()
        {

        }
        public int ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
        public Nullable<int> SYNC_TYPE_ID { get; set; }
        public Nullable<int> SOURCE_REF { get; set; }
        public Nullable<bool> IS_DB_SYNC { get; set; }
        public Nullable<bool> IS_DELETED { get; set; }
    }
}
