/*
 * Attaches ITEM_CONTENT_JSON and ITEM_DESCR text to a nullable ITEMREF; no annotation limits the
 * length of either text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_ITEMS_EXTRA
    {
        public MMX_ITEMS_EXTRA()
        {

        }
        public int ID { get; set; }
        public Nullable<int> ITEMREF { get; set; }
        public string ITEM_CONTENT_JSON { get; set; }
        public string ITEM_DESCR { get; set; }
    }
}
