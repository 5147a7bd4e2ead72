/*
 * Describes one image by IMAGE_PATH, IMAGE_NAME and IMAGE_EXT, with a byte IMAGE_TYPE, a
 * SOURCE_REF, a DEFAULT_IMAGE flag, a title, a description and three spare fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace MELVEREX.Model
{
    public partial class MMX_IMAGE
    {
        public MMX_IMAGE()
        {

        }

        public int ID { get; set; }
        public Nullable<byte> IMAGE_TYPE { get; set; }
        /// <summary>
        /// IMAGE_PATH allows 250 characters but IMAGE_NAME only 50 and IMAGE_EXT 10, so longer
        /// values fail the StringLength checks and must be shortened before saving.
        /// </summary>
        [StringLength(250)]
        public string IMAGE_PATH { get; set; }
        public Nullable<bool> DEFAULT_IMAGE { get; set; }
        public Nullable<int> SOURCE_REF { get; set; }
        [StringLength(50)]
        public string IMAGE_NAME { get; set; }
        [StringLength(10)]
        public string IMAGE_EXT { get; set; }
        [StringLength(250)]
        public string TITLE { get; set; }
        [StringLength(500)]
        public string DESCR { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD3 { get; set; }
    }
}
