/*
 * Has the same shape as MMX_CLCARD_VISITOR_REFERENCE: an ID, a nullable short TYPE and a
 * DESCRIPTION of up to 250 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLCARD_VISITOR_STATUS
    {
        public MMX_CLCARD_VISITOR_STATUS()
        {

        }

        public int ID { get; set; }
        public Nullable<short> TYPE { get; set; }
        [StringLength(250)]
        public string DESCRIPTION { get; set; }
    }
}
