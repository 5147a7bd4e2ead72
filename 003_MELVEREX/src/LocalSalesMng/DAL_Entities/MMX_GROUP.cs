/*
 * Holds a GROUP_NAME of up to 50 characters and a nullable byte GROUP_TYPE_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_GROUP
    {
        public MMX_GROUP()
        {

        }
        public int ID { get; set; }
        [StringLength(50)]
        public string GROUP_NAME { get; set; }
        public Nullable<byte> GROUP_TYPE_ID { get; set; }
    }
}
