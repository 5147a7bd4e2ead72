/*
 * Holds a named QUERY text for a DYN_PAGE_ID; QUERY_TYPE is capped at 10 characters, and no
 * annotation limits QUERY itself.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_DYN_PAGE_QUERY
    {
        public MMX_DYN_PAGE_QUERY()
        {

        }

        public int ID { get; set; }
        [StringLength(50)]
        public string QUERY_NAME { get; set; }
        public Nullable<int> DYN_PAGE_ID { get; set; }
        public string QUERY { get; set; }
        [StringLength(10)]
        public string QUERY_TYPE { get; set; }
    }
}
