/*
 * An entity with a composite key of ID then SISTEM_SAYFASI, plus an optional PARENT_ID and display
 * strings.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class VW_MMX_DYN_PAGE
    {
        [Key]
        [Column(Order = 0)]
        public int ID { get; set; }

        /// <summary>
        /// PARENT_ID is nullable, so a row can be stored without a parent, and this class does not
        /// check that the value names an existing ID.
        /// </summary>
        public int? PARENT_ID { get; set; }

        [StringLength(250)]
        public string PAGE_NAME { get; set; }

        [StringLength(250)]
        public string ICON { get; set; }

        [StringLength(50)]
        public string ICON_TYPE { get; set; }

        [StringLength(250)]
        public string ITEM_CLASS { get; set; }

        /// <summary>
        /// This is the second key part. DatabaseGeneratedOption.None means its value comes from the
        /// data, and one ID may appear once per distinct SISTEM_SAYFASI value.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SISTEM_SAYFASI { get; set; }
    }
}
