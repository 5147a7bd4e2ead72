/*
 * Holds a page row with a nullable PARENT_ID pointing at another row, plus name, code, icon, icon
 * type and item class strings and an HTML_DESIGN text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_DYN_PAGE
    {
        public MMX_DYN_PAGE()
        {

        }
        public int ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        [StringLength(250)]
        public string PAGE_NAME { get; set; }
        [StringLength(250)]
        public string PAGE_CODE { get; set; }
        [StringLength(250)]
        public string ICON { get; set; }
        [StringLength(50)]
        public string ICON_TYPE { get; set; }
        [StringLength(250)]
        public string ITEM_CLASS { get; set; }
        /// <summary>
        /// HTML_DESIGN has no StringLength, unlike the other strings here, so no annotation limits
        /// its length.
        /// </summary>
        public string HTML_DESIGN { get; set; }
    }
}
