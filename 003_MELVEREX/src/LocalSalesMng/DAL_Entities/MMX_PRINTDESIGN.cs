/*
 * Holds a named print design with PAPER_WITH stored as a string, a CUSTOM_DESIGN text without a
 * length limit, a STATIC_CONTENT flag, a CONTENT_HEIGHT int and three spare fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_PRINTDESIGN
    {
        public MMX_PRINTDESIGN()
        {

        }

        public int ID { get; set; }
        [StringLength(150)]
        public string NAME { get; set; }
        /// <summary>
        /// PAPER_WITH is text of up to 50 characters rather than a number, so any numeric use needs
        /// parsing first.
        /// </summary>
        [StringLength(50)]
        public string PAPER_WITH { get; set; }
        public string CUSTOM_DESIGN { get; set; }
        public Nullable<bool> STATIC_CONTENT { get; set; }
        public Nullable<int> CONTENT_HEIGHT { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD3 { get; set; }
    }
}
