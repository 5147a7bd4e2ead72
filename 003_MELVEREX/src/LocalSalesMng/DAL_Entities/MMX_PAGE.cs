/*
 * Describes a page by PAGE_ID and PARENT_PAGE_ID, with name, component, FA and ION icon strings, a
 * PAGE_CLASS and three nullable display flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_PAGE
    {
        public MMX_PAGE()
        {

        }
        public int ID { get; set; }
        public Nullable<int> PAGE_ID { get; set; }
        public Nullable<int> PARENT_PAGE_ID { get; set; }
        [StringLength(150)]
        public string PAGE_NAME { get; set; }
        [StringLength(250)]
        public string PAGE_COMPONENT { get; set; }
        [StringLength(50)]
        public string PAGE_FA_ICON { get; set; }
        [StringLength(50)]
        public string PAGE_ION_ICON { get; set; }
        public Nullable<bool> IS_SPECIAL_PAGE { get; set; }
        public Nullable<bool> IS_SEEN_MAIN_PAGE { get; set; }
        [StringLength(50)]
        public string PAGE_CLASS { get; set; }
        /// <summary>
        /// IS_VISIBILE, like IS_SPECIAL_PAGE and IS_SEEN_MAIN_PAGE, is nullable, so null must be
        /// handled as a distinct case wherever the flag is read.
        /// </summary>
        public Nullable<bool> IS_VISIBILE { get; set; }
    }
}
