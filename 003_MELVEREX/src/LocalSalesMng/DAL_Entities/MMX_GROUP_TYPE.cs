/*
 * Holds a TYPE_ID and a TYPE_NAME of up to 50 characters, with a CULTURE string of up to 10
 * characters, alongside its own ID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_GROUP_TYPE
    {
        public MMX_GROUP_TYPE()
        {

        }

        public int ID { get; set; }
        public Nullable<int> TYPE_ID { get; set; }
        [StringLength(50)]
        public string TYPE_NAME { get; set; }
        [StringLength(10)]
        public string CULTURE { get; set; }
    }
}
