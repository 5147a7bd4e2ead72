/*
 * Pairs a DYN_PAGE_ID with a CLIENT_ID, both nullable, under its own integer ID.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_DYN_PAGE_CLIENT
    {
        public MMX_DYN_PAGE_CLIENT()
        {

        }
        public int ID { get; set; }
        public Nullable<int> DYN_PAGE_ID { get; set; }
        public Nullable<int> CLIENT_ID { get; set; }
    }
}
