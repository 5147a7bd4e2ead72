/*
 * Holds an ID, a nullable short TYPE and a DESCRIPTION of at most 250 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_CLCARD_VISITOR_REFERENCE
    {
        public MMX_CLCARD_VISITOR_REFERENCE()
        {

        }
        public int ID { get; set; }
        public Nullable<short> TYPE { get; set; }
        [StringLength(250)]
        public string DESCRIPTION { get; set; }
    }
}
